/*
 * Shows one patient's appointments in a selectable grid, newest first. Initialisation loads the
 * preferences and the current user's admin flag behind the processing indicator, then loads the
 * list. When the patient parameter changes, a reload starts without being awaited. The reload
 * throws away its results if the patient changed while it ran, so a slower, older request cannot
 * overwrite a newer list. The add and delete handlers adjust the selection and then reload the
 * list or update it in place.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Appointment
{
    public partial class PatientApptList : CyvirenSelectableGridBase<AppointmentFinderViewModel>
    {

        #region PARAMETERS/PROPERTIES
        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public bool SelectOnStartDateClick { get; set; }

        [Parameter]
        public EventCallback<AppointmentFinderViewModel> AppointmentClicked { get; set; }

        [Parameter]
        public ApptContextMenuSource ApptContextMenuSource { get; set; } = ApptContextMenuSource.PatientWP;

        [Parameter]
        public bool HideActions { get; set; }

        [Inject]
        ICurrentUserRepo CurrUserRepo { get; set; }

        [Inject]
        IUserResourceDivAccessViewRepo DivAccessViewRepo { get; set; }

        [Inject]
        IMessageSvc MsgSvc { get; set; }

        [Inject]
        ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        IAppointmentFinderViewRepo ApptRepo { get; set; }

        [Inject]
        AppointmentSvc AppointmentSvc { get; set; }

        [Inject]
        Code.Config.LayoutConfigSvc GridConfigSvc { get; set; }

        Type t = typeof(AppointmentFinderViewModel);
        /// <summary>
        /// Holds the view, add, edit and delete appointment preferences fetched during
        /// initialisation.
        /// </summary>
        PrefDictionary prefs;
        bool dataLoaded;
        /// <summary>
        /// Context menu that ShowActionsMenu opens for a single appointment.
        /// </summary>
        PatientApptContextMenu patApptMenu;
        bool currUserIsAdmin;
        #endregion

        /// <summary>
        /// Rows are identified by AppointmentId, and a null item yields a null id.
        /// </summary>
        protected override int? GetUniqueId(AppointmentFinderViewModel item)
        {
            return item?.AppointmentId;
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var prefRaw = await PrefRepo.GetMany(PrefName.PatientAppointmentView, PrefName.AppointmentAdd, PrefName.AppointmentEdit, PrefName.AppointmentDelete);
                prefs = prefRaw.Result;
                var currUserResult = await CurrUserRepo.GetFullModel();
                currUserIsAdmin = currUserResult.Result.IsAdministrator.GetValueOrDefault();
            });

            await LoadData();
        }

        /// <summary>
        /// The incoming PatientId is compared before the base class applies the parameters, so a
        /// change is still detectable here. It is assigned straight away so that LoadData reads the
        /// new id.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var param in parameters)
            {
                if (param.Name == nameof(PatientId))
                {
                    var incomingValue = (int?)param.Value;
                    if (incomingValue != PatientId)
                    {
                        PatientId = (int?)param.Value;
                        _ = LoadData();  // No await, by design
                    }
                }
            }
            return base.SetParametersAsync(parameters);
        }

        /// <summary>
        /// Without a patient, the grid is emptied and marked as not loaded. StateHasChanged runs at
        /// the end in both branches.
        /// </summary>
        public override async Task LoadData()
        {
            if (PatientId.HasValue)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // The id is captured before the await. For example, if a load for patient 5 is
                    // still running when PatientId becomes 7, the results for patient 5 are
                    // dropped.
                    var requestedPatientId = PatientId.Value;
                    List<AppointmentFinderViewModel> appts = (await ApptRepo.GetForPatient(requestedPatientId)).Result
                        .OrderByDescending(x => x.StartDate)
                        .ToList();

                    // A newer load for another patient owns Items now.
                    if (requestedPatientId != PatientId)
                    {
                        return;
                    }

                    // Items is assigned and rendered before SetItems is awaited.
                    Items = appts;
                    StateHasChanged();

                    await SetItems(appts);
                    dataLoaded = true;
                });
            }
            else
            {
                dataLoaded = false;
                if (Items?.Any() == true)
                {
                    Items.Clear();
                }
            }
            StateHasChanged();
        }

        async Task ShowActionsMenu(MouseEventArgs e, AppointmentFinderViewModel appt, string id)
        {
            // Appointments without an id get no menu, and the row is selected before the menu
            // opens.
            if (appt.AppointmentId != null)
            {
                SelectedId = appt.AppointmentId;
                await patApptMenu.Open(id, appt.AppointmentId.Value, null, true);
            }
        }

        public async Task HandleAdd(int addedId)
        {
            // The old selection is cleared, and the new id is set before the reload runs.
            await SetSelectedDataItem(null);
            SelectedId = addedId;
            await LoadData();
        }

        async Task HandleDelete(int deletedId)
        {
            // Find returns null when no loaded row has this id, and that null is passed on
            // unchanged.
            var deletedItem = Items.Find(x => x.AppointmentId == deletedId);
            await UpdateItemsAndSelectionAfterDelete(deletedItem);
        }
    }
}
