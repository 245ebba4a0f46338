/*
 * Shows one patient's alerts in a selectable grid whose rows come from the parent page, so every
 * reload goes through the TriggerRefresh callback rather than a repository query here. On start it
 * reads whether the current user is an administrator and whether patient tasks may be created. A
 * change of the PatientId parameter starts a reload before the base class takes the new
 * parameters. Delete and audit actions are gated per alert type by lookups in DeletePrefs and
 * AuditPrefs, and critical alerts get a highlight CSS class.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.Tasks;

namespace TorsaNia.UI.Pages.Patient.Alert
{
    public partial class PatientAlertList : PhsSelectableGridBase<PatientAlertFinderViewModel>
    {
        [Inject]
        private ICurrentUserRepo CurrUserRepo { get; set; }
        /// <summary>
        /// Stays false until OnInitializedAsync finishes; a null IsAdministrator also counts as
        /// false.
        /// </summary>
        private bool currUserIsAdmin = false;

        [Inject]
        private IAuditSvc AuditSvc { get; set; }

        [Inject]
        private TaskSvc TaskSvc { get; set; }
        /// <summary>
        /// Set once at start from TaskSvc for the Patient task type and left false until then.
        /// </summary>
        private bool canCreateTask = false;
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        [Inject]
        private IPatientAlertFinderViewRepo AlertViewRepo { get; set; }
        [Inject]
        private IPatientAlertRepo AlertRepo { get; set; }

        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public PatientAlertTabPage.PatientAlertTabs AlertTab { get; set; }

        [Parameter]
        public EventCallback TriggerRefresh { get; set; }

        [Parameter]
        public PrefDictionary DeletePrefs { get; set; }

        [Parameter]
        public PrefDictionary AuditPrefs { get; set; }

        /// <summary>
        /// Runs for each grid element but acts only on data rows, reading the row's Criticality
        /// field and adding the highlight class when it is Critical.
        /// </summary>
        private void Grid_CustomizeElement(GridCustomizeElementEventArgs e)
        {
            if (e.ElementType == GridElementType.DataRow)
            {
                if ((PatientAlertCriticality)e.Grid.GetRowValue(e.VisibleIndex, "Criticality") == PatientAlertCriticality.Critical)
                {
                    e.CssClass = "phs-alert-text-color";
                }
            }
        }

        #region Data Mgmt
        protected override async Task OnInitializedAsync()
        {
            // Both lookups run inside the processing wrapper, so the two flags keep their false
            // defaults until both awaits complete.
            await ProcessingSvc.ShowAndInvoke(async() => {
                RepoServiceResult<DravivelUserModel> currUser = await CurrUserRepo.GetFullModel();
                currUserIsAdmin = currUser.Result.IsAdministrator.GetValueOrDefault();
                canCreateTask = await TaskSvc.CanCreateType(TaskType.Patient);
            });
            
        }

        public override Task LoadData()
        {
            // Triggers the parent (patient dashboard) to 
            // refresh the list of alerts and then passes
            // them down based on the currently selected tab
            return TriggerRefresh.InvokeAsync();
        }

        protected override int? GetUniqueId(PatientAlertFinderViewModel item)
        {
            if (item is null) return null;
            return item.PatientAlertId;
        }

        /// <summary>
        /// Compares the incoming PatientId with the current value before the base class applies the
        /// new parameters, so the reload runs only on a real change: going from 5 to 7 reloads,
        /// while 5 to 5 does not.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var param in parameters)
            {
                if (param.Name == "PatientId")
                {
                    int? id = (int?)param.Value;
                    if (id != PatientId)
                    {
                        // Assigned here so PatientId already holds the new value while the reload
                        // starts; LoadData is not awaited, so parameter processing goes on while
                        // the parent refreshes.
                        PatientId = (int?)param.Value;
                        LoadData();
                    }
                }
            }
            return base.SetParametersAsync(parameters);
        }

        private async Task OnSelectionChanged(object val)
        {
            var alert = (PatientAlertFinderViewModel)val;
            // A null row, a row without an id or a row with a negative id is not selectable; the
            // grid selection is cleared and the base selection stays unchanged.
            if (alert is null || alert.PatientAlertId is null || alert.PatientAlertId < 0)
            {
                GridRef.ClearSelection();
                return;
            }

            await base.SetSelectedDataItem(val);
        }

        /// <summary>
        /// Returns true only for non-calculated alerts whose type has its own delete preference
        /// granted in DeletePrefs; a missing DeletePrefs denies deletion.
        /// </summary>
        private bool CanDelete(bool isCalculated, PatientAlertType? alertType)
        {
            // Calculated alerts cannot be deleted via standard flow (other than caring team triggers)
            if (isCalculated) return false;
            if (DeletePrefs == null) return false;

            switch (alertType)
            {
                case PatientAlertType.Clinical: return DeletePrefs.GetAccessPref(PrefName.PatientAlertClinicalDelete);
                case PatientAlertType.Counseling: return DeletePrefs.GetAccessPref(PrefName.PatientAlertCounselingDelete);
                case PatientAlertType.Financial: return DeletePrefs.GetAccessPref(PrefName.PatientAlertFinancialDelete);
                case PatientAlertType.General: return DeletePrefs.GetAccessPref(PrefName.PatientAlertGeneralDelete);
                case PatientAlertType.Scheduling: return DeletePrefs.GetAccessPref(PrefName.PatientAlertSchedulingDelete);
                case PatientAlertType.SportsMedicine: return DeletePrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineDelete);
                case PatientAlertType.CaseTracking: return DeletePrefs.GetAccessPref(PrefName.PatientAlertCaseTrackingDelete);
                case PatientAlertType.Accommodations: return DeletePrefs.GetAccessPref(PrefName.PatientAlertAccommodationDelete);
            }

            // A null alert type or a type with no case above cannot be deleted.
            return false;
        }

        /// <summary>
        /// Same per-type mapping as CanDelete, but against the audit preferences; a null or
        /// unlisted type gets false.
        /// </summary>
        private bool CanViewAudit(bool isCalculated, PatientAlertType? alertType)
        {
            // Calculated alerts do not have audits
            if (isCalculated) return false;

            switch (alertType)
            {
                case PatientAlertType.Clinical: return AuditPrefs.GetAccessPref(PrefName.PatientAlertClinicalAudit);
                case PatientAlertType.Counseling: return AuditPrefs.GetAccessPref(PrefName.PatientAlertCounselingAudit);
                case PatientAlertType.Financial: return AuditPrefs.GetAccessPref(PrefName.PatientAlertFinancialAudit);
                case PatientAlertType.General: return AuditPrefs.GetAccessPref(PrefName.PatientAlertGeneralAudit);
                case PatientAlertType.Scheduling: return AuditPrefs.GetAccessPref(PrefName.PatientAlertSchedulingAudit);
                case PatientAlertType.SportsMedicine: return AuditPrefs.GetAccessPref(PrefName.PatientAlertSportsMedicineAudit);
                case PatientAlertType.CaseTracking: return AuditPrefs.GetAccessPref(PrefName.PatientAlertCaseTrackingAudit);
                case PatientAlertType.Accommodations: return AuditPrefs.GetAccessPref(PrefName.PatientAlertAccommodationAudit);
            }
            return false;
        }

        /// <summary>
        /// Does nothing for alerts without an id; otherwise it selects that row, opens the editor
        /// dialog for it, and asks the parent to reload once the dialog call completes so edits
        /// show in the grid.
        /// </summary>
        private async Task OnView(PatientAlertFinderViewModel alert)
        {
            if (alert.PatientAlertId.HasValue)
            {
                await ClearSelectionAndSetSelectedId(alert.PatientAlertId.Value);

                Dictionary<string, object> dlgParams = new() {
                    { "PatientAlertId", alert.PatientAlertId }
                };
                await DlgSvc.ShowDlg<PatientAlertEditorDlg>("Alert Editor", dlgParams, ModalDlgSizes.Medium);
                await LoadData();
            }
        }

        private async Task CreateTask()
        {
            // PatientId is passed for both arguments and must have a value here, or Value throws
            // InvalidOperationException.
            await TaskSvc.CreateTaskFromSourceObject(PatientId.Value, PatientId.Value, TaskType.Patient);
        }

        private Task DoAudit(int alertId)
        {
            // Audits are looked up by the entity name "PatientAlert" and this alert's id, with
            // "Alert" passed as the label.
            return AuditSvc.ShowEntityAudits("PatientAlert", alertId, "Alert");
        }

        private async Task OnDelete(PatientAlertFinderViewModel alert)
        {
            // The repository delete is passed as a delegate to the base delete flow along with the
            // id and a confirmation text built from the alert type's enum description;
            // PatientAlertId must not be null.
            await ProcessDelete(AlertRepo.Delete, alert.PatientAlertId.Value, $"Are you sure you want to delete the this " +
                $"{EnumHelper.GetEnumDescription(alert.AlertType)} Alert?");
        }
        #endregion
    }
}
