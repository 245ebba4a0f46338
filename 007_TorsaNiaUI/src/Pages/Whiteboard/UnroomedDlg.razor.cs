/*
 * Loads the unroomed whiteboard entries when the dialog initializes and lets the user move an
 * appointment to the dialog's location. After a successful move, the result is passed to the
 * select chrome. Both loading and assigning run inside ProcessingSvc.ShowAndInvoke.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Whiteboard;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Whiteboard
{
    public partial class UnroomedDlg : DialogComponentBase
    {
        #region Data

        private SelectChrome selectChrome;
        [Parameter]
        public int LocationId { get;set; }

        [Inject]
        private IPatientApptRepo PatientApptRepo { get; set; }

        [Inject]
        private IWhiteboardRepo WhiteboardRepo { get; set; }

        private List<WhiteboardModel> Data { get; set; }

        #endregion

        #region Init

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var response = await WhiteboardRepo.GetUnroomed();
                if (response.Success)
                {
                    // Data is set only on success, so after a failed load it keeps its prior
                    // value, which is null on first initialization.
                    Data = response.Result.ToList();
                }
            });
        }

        #endregion

        #region Assign

        private async Task Assign(int appointmentId)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // LocationId is the target location supplied by the dialog's caller.
                var response = await PatientApptRepo.ChangeLocation(appointmentId, LocationId);
                // A null response and a failed response are both treated as no change.
                if (response?.Success == true)
                {
                    await selectChrome?.Select(response.Result);
                }
            });
        }
        #endregion
    }
}
