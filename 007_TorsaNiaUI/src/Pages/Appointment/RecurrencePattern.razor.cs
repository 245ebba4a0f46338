/*
 * Shows an appointment's recurrence pattern as text in a button-edit control and lets the user set
 * or clear it. On initialization, if the appointment belongs to a series and has an id, the stored
 * pattern is loaded from the repository through ProcessingSvc.ShowAndInvoke. Editing and clearing
 * update the staged pattern and pass it to the parent through RecurrenceChanged. Clearing is
 * applied only to new appointments; for others a message dialog is shown instead.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Appointments;

namespace TorsaNia.UI.Pages.Appointment
{
    public class RecurrencePatternControl : PhsComponentBase
    {
        [Inject]
        private IDialogSvc DlgSvc { get; set; }
        [Inject]
        private AppointmentSvc ApptSvc { get; set; }
        [Inject]
        private IAppointmentRepo ApptRepo { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        [Parameter]
        public IAppointmentModel ApptModel { get; set; }

        [Parameter]
        public EventCallback<RecurrencePatternModel> RecurrenceChanged { get; set; }

        /// <summary>
        /// Pattern shown in the control and reported to the parent; null means none is set, which
        /// also hides the clear button.
        /// </summary>
        private RecurrencePatternModel StagedRecurrence { get; set; }

        private string RecurrenceText
        {
            get
            {
                if (StagedRecurrence is not null)
                {
                    return StagedRecurrence.ToString();
                }

                return "No Recurrence Pattern Set";
            }
        }

        /// <summary>
        /// Sequence numbers 0 to 7 stay fixed so the renderer can match each parameter across
        /// renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "Text", RecurrenceText);
            builder.AddComponentParameter(2, "SearchIconCssClass", "oi oi-calendar");
            builder.AddComponentParameter(3, "Tooltip", "Set Recurrence Pattern");
            builder.AddComponentParameter(4, "ShowClearButton", StagedRecurrence != null);
            builder.AddComponentParameter(5, "OnSearchClicked", EventCallback.Factory.Create(this, EditRecurrence));
            builder.AddComponentParameter(6, "OnClearClicked", EventCallback.Factory.Create(this, ClearRecurrence));
            builder.AddComponentParameter(7, "ReadOnly", ReadOnly);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // A null ApptModel counts as not part of a series, so nothing is loaded.
            if (ApptModel?.IsPartOfASeries ?? false)
            {
                if (ApptModel.AppointmentId.HasValue)
                {
                    await ProcessingSvc.ShowAndInvoke(async () =>
                    {
                        var result = await ApptRepo.GetRecurrence(ApptModel.AppointmentId.Value);
                        // On a failed lookup the staged pattern stays null and the text reads that
                        // no pattern is set.
                        if (result.Success)
                        {
                            StagedRecurrence = result.Result;
                        }
                    });
                }
            }
        }

        public async Task EditRecurrence()
        {
            var recurrence = await ApptSvc.EditRecurrence(ApptModel, StagedRecurrence);

            // A null result leaves both the staged pattern and the parent unchanged.
            if (recurrence != null)
            {
                StagedRecurrence = recurrence;
                await RecurrenceChanged.InvokeAsync(StagedRecurrence);
            }
        }

        public async Task ClearRecurrence()
        {
            // An existing appointment keeps its pattern: the dialog only says where to change it,
            // and RecurrenceChanged is not raised.
            if (!ApptModel.IsNew)
            {
                var message = $"To change the Recurrence, click on the Appointment in the Scheduling Workplace and select Change Recurrence.";
                await DlgSvc.ShowOkDlg(message, "Confirm", false, ModalDlgSizes.Small);
                return;
            }

            StagedRecurrence = null;
            // Passing null tells the parent the pattern was removed.
            await RecurrenceChanged.InvokeAsync(null);
        }
    }
}
