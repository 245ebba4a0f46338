/*
 * Code-behind for the client list workplace page routed at /clientlist. On first load it reads
 * access preferences under the processing indicator. From them it derives the appointment and
 * alert view and add flags and the page grid layout, then reads whether the user has global
 * restricted access. Search arguments and the selected rows are read and written through the
 * injected state service rather than held in the component. Selection changes fill the selected
 * patient ids. The appointment and alert handlers check those ids against the repository for
 * inaccessible patients before starting the add flows on the child appointment and alert lists.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.ClientList;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Appointment;
using TorsaNia.UI.Pages.Patient.Alert;
using static TorsaNia.UI.Pages.Patient.Alert.PatientAlertTabPage;

namespace TorsaNia.UI.Pages.ClientList
{
    [Route("/clientlist")]
    public partial class ClientListWP : CyvirenSearchableComponentBase
    {
        /// <summary>
        /// Child component references. Each may be null until assigned, so the handlers below check
        /// or assert them before use.
        /// </summary>
        private ClientList? listRef;
        private PatientApptList? apptList;
        private PatientAlertTabPage? alertList;
        private PrefDictionary? prefs; 
        /// <summary>
        /// Set by DoSearch: group view when the search has an appointment series id, client view
        /// otherwise.
        /// </summary>
        private ClientWPSearchMode searchMode;
        /// <summary>
        /// Patient ids of every selected row, in selection order. Entries can be null because
        /// PatientId is nullable. The field is null when nothing is selected or after clearing.
        /// </summary>
        private List<int?>? selectedPatientIds;
        /// <summary>
        /// Holds an id only when exactly one row is selected and the restriction check in
        /// OnSelectionChanged allows it; otherwise null.
        /// </summary>
        private int? selectedPatientId;
        private bool canViewAppts;
        private bool canAddAppt;
        private bool canViewAnyAlertType;
        private bool canAddAnyAlertType;
        /// <summary>
        /// Recomputed from scratch on each selection change.
        /// </summary>
        private bool isAnyPatientRestricted;
        /// <summary>
        /// Set as the last step of OnInitializedAsync, so GetParentDivClass keeps the page hidden
        /// until every preference has been read.
        /// </summary>
        private bool initialized;
        private bool showCounselingSearchFields;
        private bool userHasGlobalRestrictedAccess;
        private string? wpGridStyle;

        [Inject] private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; } = null!;
        [Inject] private ClientListStateSvc StateSvc { get; set; } = null!;
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; } = null!;
        [Inject] private PatApptSvc PatApptSvc { get; set; } = null!;
        [Inject] private IPatientRepo PatientRepo { get; set; } = null!;        
        [Inject] private IPatientFinderSvc PatientFinderSvc { get; set; } = null!;       
        [Inject] private IDialogSvc DlgSvc { get; set; } = null!;
        [Inject] private IMessageSvc MsgSvc { get; set; } = null!;
        [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;

        /// <summary>
        /// Each access reads StateSvc.ClientListState again; nothing is cached on the component.
        /// </summary>
        private ClientListState CurrentState
        {
            get
            {
                return StateSvc.ClientListState;
            }
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                PrefName[] prefNames = [PrefName.ClientListAdd,
                                        PrefName.PatientAppointmentView,
                                        PrefName.AppointmentAdd];
                // Only the Result of the call is kept; GetAccessPref is then used to turn each
                // named preference into a yes or no.
                prefs = (await PrefRepo.GetMany(prefNames)).Result;
                // Must run before wpGridStyle is built, because that expression reads
                // canViewAnyAlertType, which this call sets.
                await SetupAlertPrefs();
                canViewAppts = prefs.GetAccessPref(PrefName.PatientAppointmentView);
                canAddAppt = prefs.GetAccessPref(PrefName.AppointmentAdd);
                // If the user can view appointments or any alert type, the rows are header, list
                // at 7fr and lower panel at 4fr, giving the list about 64% of the free height.
                // Otherwise the list takes all remaining space (1fr) and the last row shrinks to
                // its content.
                wpGridStyle = (canViewAnyAlertType || canViewAppts) ? "grid-template-rows: min-content minmax(0, 7fr) minmax(0, 4fr);" + 
                                                                      "grid-template-columns: minmax(0, 1fr);"
                                                                    : "grid-template-rows: min-content minmax(0, 1fr) min-content;" +
                                                                      "grid-template-columns: minmax(0, 1fr);" ;
                // The flag is taken straight from the result, with no fallback value when the call
                // returns nothing.
                userHasGlobalRestrictedAccess = (await CurrentUserRepo.GlobalRestrictedAccess()).Result!.Value;
                initialized = true;
            });
        }

        /// <summary>
        /// Reads view and edit preferences for all alert categories in two batched calls and
        /// reduces each batch to one flag by OR. For example, a user holding only the scheduling
        /// view right gets canViewAnyAlertType true but showCounselingSearchFields false.
        /// </summary>
        private async Task SetupAlertPrefs()
        {
            PrefName[] alertViewPrefNames = [PrefName.PatientAlertClinicalView,
                                             PrefName.PatientAlertCounselingView,
                                             PrefName.PatientAlertFinancialView,
                                             PrefName.PatientAlertGeneralView,
                                             PrefName.PatientAlertSchedulingView,
                                             PrefName.PatientAlertSportsMedicineView,
                                             PrefName.PatientAlertCaseTrackingView,
                                             PrefName.PatientAlertAccommodationView];
            var alertViewPrefs = (await PrefRepo.GetMany(alertViewPrefNames)).Result;
            canViewAnyAlertType = alertViewPrefs.GetAccessPref(PrefName.PatientAlertClinicalView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertCounselingView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertFinancialView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertGeneralView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertSchedulingView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertCaseTrackingView) ||
                                  alertViewPrefs.GetAccessPref(PrefName.PatientAlertAccommodationView);
            // Counseling search fields depend on the counseling view right alone, not on the
            // combined flag.
            showCounselingSearchFields = alertViewPrefs.GetAccessPref(PrefName.PatientAlertCounselingView); 

            PrefName[] alertEditPrefNames = [PrefName.PatientAlertClinicalEdit,
                                             PrefName.PatientAlertCounselingEdit,
                                             PrefName.PatientAlertFinancialEdit,
                                             PrefName.PatientAlertGeneralEdit,
                                             PrefName.PatientAlertSchedulingEdit,
                                             PrefName.PatientAlertSportsMedicineEdit,
                                             PrefName.PatientAlertCaseTrackingEdit,
                                             PrefName.PatientAlertAccommodationEdit];
            PrefDictionary alertEditPrefs = (await PrefRepo.GetMany(alertEditPrefNames)).Result;
            // True if the user may edit at least one alert category; any one edit right is enough.
            canAddAnyAlertType = alertEditPrefs.GetAccessPref(PrefName.PatientAlertClinicalEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertCounselingEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertFinancialEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertGeneralEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertSchedulingEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertCaseTrackingEdit) ||
                                 alertEditPrefs.GetAccessPref(PrefName.PatientAlertAccommodationEdit);

        }

        /// <summary>
        /// Returns d-none until initialization finishes, so partly loaded permissions never render.
        /// After that it picks the mobile or desktop layout class.
        /// </summary>
        private string GetParentDivClass(bool init, bool isMobile)
        {
            if (!init)
            {
                return "d-none";
            }
            return isMobile ? "client-list-wp-mobile"
                            : "client-list-wp";
        }

        /// <summary>
        /// The selection is stored in shared state first, so a null selection is recorded before
        /// the local ids are cleared.
        /// </summary>
        private void OnSelectionChanged(List<ClientListViewModel>? selection)
        {
            CurrentState.SelectedDataItems = selection;
            if (selection == null)
            {
                ClearClientsAndAlerts();
                return;
            }

            // Null rows yield null ids here; the click handlers later turn a null id into an
            // ArgumentNullException.
            selectedPatientIds = selection.Select(x => x?.PatientId).ToList();
            isAnyPatientRestricted = false;
            foreach(var r in selection)
            {
                // A row counts as restricted only if it is marked restricted and CanAccess is
                // false. The first such row ends the loop.
                if (r is ClientListViewModel i && i.PatientRestricted && i.CanAccess == false)
                {
                    isAnyPatientRestricted = true;
                    break;
                }
            }

            // Example: with one unrestricted row selected, selectedPatientId is that row's id.
            // With two rows it is null because the count is not 1. With a restricted, inaccessible
            // row and no global access it is null.
            if (userHasGlobalRestrictedAccess || isAnyPatientRestricted == false) 
            { 
                selectedPatientId = (CurrentState.SelectedDataItems?.Count == 1) ?
                    CurrentState.SelectedDataItems[0]?.PatientId : null;
            }
            else
            {
                selectedPatientId = null;
            }
        }

        /// <summary>
        /// Lets the user pick a patient through the finder and returns if the finder gives back
        /// nothing. It then opens the client editor dialog with a new active model tied to the
        /// searched user.
        /// </summary>
        private async Task OnNew()
        {
            var c = await PatientFinderSvc.FindView();
            if (c == null) { return; }
            
            // SearchArgs and DravivelUserId are set here because Add Client is enabled only when a
            // user id is in the search arguments.
            var clientModel = new DravivelUserPatientModel() { Active = true,
                                                              DravivelUserId = CurrentState.SearchArgs!.DravivelUserId,
                                                              PatientId = c.PatientId};
            // The model reaches the dialog through this dictionary under the key PatientModel.
            Dictionary<string, object?> data = new() { { "PatientModel", clientModel } }; 
            var newClient = await DlgSvc.ShowDlg<ClientEditorDlg, DravivelUserPatientModel>("Client Editor", data, ModalDlgSizes.Small);
            // A null result means the dialog closed without saving.
            if (newClient == null) return;
            
            MsgSvc.ShowSuccess("Client saved.", "Success");
            // Selects the saved patient before reloading, so the reloaded list shows it selected;
            // assumes the saved model has a PatientId.
            await listRef!.ClearSelectionAndSetSelectedId(newClient.PatientId!.Value);
            await listRef!.LoadData();
        }

        /// <summary>
        /// Runs only when there is a selection and the appointment list exists. If any selected
        /// patient is inaccessible, it warns with their names and stops without opening anything.
        /// </summary>
        private async Task OnAppointmentClick()
        {
            if (selectedPatientIds != null && apptList != null)
            {
                var unauthorized = (await PatientRepo.GetInaccessible(selectedPatientIds)).Result;
                if (unauthorized != null && unauthorized.Any())
                {
                    var unauthorizedNames = string.Join(", ", unauthorized.Select(r => r.DisplayName));
                    MsgSvc.ShowWarning($"You do not have access to the following patients: {unauthorizedNames}", "Warning");
                    return;
                }

                // Turns the nullable ids into plain ints; a null id throws here rather than being
                // skipped.
                var validIds = selectedPatientIds.Select(x => x ?? throw new ArgumentNullException(nameof(x))).ToList();
                // Only the first selected patient gets the new appointment, even when several rows
                // are selected.
                var saved = await PatApptSvc.AddNewFromPatientWorkplace(validIds.First());
                if (saved != null)
                {
                    // The appointment list reloads only when the add flow returns a saved item.
                    await apptList.LoadData();
                } 
            }
        }

        /// <summary>
        /// Same inaccessible-patient check as OnAppointmentClick, but every selected id is passed
        /// on, so one new alert can cover several patients.
        /// </summary>
        private async Task OnAlertClick()
        {
            if (selectedPatientIds != null && alertList != null)
            {
                var unauthorized = (await PatientRepo.GetInaccessible(selectedPatientIds)).Result;
                if (unauthorized != null && unauthorized.Any())
                {
                    var unauthorizedNames = string.Join(", ", unauthorized.Select(r => r.DisplayName));
                    MsgSvc.ShowWarning($"You do not have access to the following patients: {unauthorizedNames}", "Warning");
                    return;
                }
                var validIds = selectedPatientIds.Select(x => x ?? throw new ArgumentNullException(nameof(x))).ToList();
                await alertList.OnNew(validIds);
            }
        }

        public async Task DoSearch()
        {
            // The list gets a copy made by CloneWithJson rather than the shared search arguments
            // object.
            await listRef!.Search(CurrentState.SearchArgs!.CloneWithJson());
            // When an appointment series (a group) id is present, the list runs in group view and
            // shows each client's next group appointment. Otherwise it uses the client view.
            searchMode = (CurrentState.SearchArgs!.AppointmentSeriesId.HasValue) ? ClientWPSearchMode.GroupView
                                                                                 : ClientWPSearchMode.ClientView;
            // Marks that a search has run; ClearAll sets it back to false.
            Searched = true;
        }

        private void ClearAll()
        {
            CurrentState.SearchArgs!.Clear();
            // Active is set back to true after Clear, so a fresh search defaults to active
            // clients.
            CurrentState.SearchArgs.Active = true;
            ClearClientsAndAlerts();
            Searched = false;
        }

        private void ClearClientsAndAlerts()
        {
            // Empties the shared selection list in place instead of replacing it, then clears the
            // local ids and requests a re-render.
            CurrentState.SelectedDataItems?.Clear();
            selectedPatientIds = null;
            selectedPatientId = null;
            this.StateHasChanged();
         }

        /// <summary>
        /// Reads and writes the appointment grid page in shared state, not on the component.
        /// </summary>
        private int ApptPageIndex
        {
            get
            {
                return CurrentState.ApptListState.GridPage;
            }
            set
            {
                CurrentState.ApptListState.GridPage = value;
            }
        }

        /// <summary>
        /// Reads and writes the selected appointment in the same shared appointment list state as
        /// ApptPageIndex.
        /// </summary>
        private AppointmentFinderViewModel? SelectedAppt
        {
            get
            {
                return CurrentState.ApptListState.SelectedItem;
            }
            set
            {
                CurrentState.ApptListState.SelectedItem = value;
            }
        }
    }
}
