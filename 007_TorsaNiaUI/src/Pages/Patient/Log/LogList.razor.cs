/*
 * Shows a patient's log entries, newest first, in a paged grid whose per-row Actions menu opens
 * the editor, deletes the entry, creates a patient task or opens the audit history.
 * OnInitializedAsync reads whether the current user is an administrator and may create patient
 * tasks, then calls LoadData. LoadData fetches the per-log-type delete and audit preferences and
 * the patient's logs. BuildRenderTree reads that shared state on each render: CanDelete and
 * CanAudit map a row's log type to one preference, and the admin and task flags gate the other
 * menu items. Edits and new entries go through a modal dialog and end with LoadData, so the grid
 * shows the saved data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Log
{
    /// <summary>
    /// Paging, selection, item storage and the dialog, processing and delete helpers are inherited
    /// from PhsSelectableGridBase. This class supplies the row id, the data load, the column layout
    /// and the row actions.
    /// </summary>
    public class LogList :
        PhsSelectableGridBase<PatientLogFinderViewModel>
    {
        /// <summary>
        /// Id of the patient whose logs are listed; it is passed to the log query, to the editor
        /// dialog and to task creation.
        /// </summary>
        [Parameter] public int PatientId { get; set; }

        /// <summary>
        /// True only while LoadData runs; BuildRenderTree uses it to hold back the "No Patient
        /// Logs" alert while data is still being fetched.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Both flags are set once in OnInitializedAsync and are not refreshed by LoadData, so they
        /// keep their first values for the life of the component. The admin flag combines with
        /// CanAudit to enable Audit, and canCreateTask enables Create Task on every row.
        /// </summary>
        private bool currUserIsAdmin;
        private bool canCreateTask;

        [Inject] private TaskSvc TaskSvc { get; set; }
        [Inject] private IAuditSvc AuditSvc { get; set; }

        [Inject] private IPatientLogRepo LogRepo { get; set; }
        [Inject] private IPatientLogFinderViewRepo LogFinderRepo { get; set; }
        [Inject] private ICachedLookupRepo LookupRepo { get; set; }

        [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// LoadData fills these on each load. While they are null, CanDelete and CanAudit return
        /// false, so Delete and Audit stay disabled.
        /// </summary>
        private PrefDictionary deletePrefs;
        private PrefDictionary auditPrefs;


        /// <summary>
        /// The integer arguments are Blazor sequence numbers that identify each frame's position
        /// for diffing. Each call keeps its own constant number, so an added element needs a new
        /// number rather than a shift of the existing ones.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Items being null or empty both give false here, so both cases fall to the else
            // branch.
            if (Items?.Count > 0)
            {
                Type t = typeof(PatientLogFinderViewModel);
                __builder.OpenComponent<DxGrid>(0);
                __builder.AddComponentParameter(1, "Data", Items);
                __builder.AddComponentParameter(2, "style", "max-height: 100%; height: fit-content;");
                // This key matches GetUniqueId, so the grid and the selection helpers identify
                // rows by the same PatientLogId.
                __builder.AddComponentParameter(3, "KeyFieldName", "PatientLogId");
                __builder.AddComponentParameter(4, "AllowSort", false);
                __builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
                __builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
                // Page changes go through SetPageIndexAndClearSelection rather than setting
                // GridPageIndex directly.
                __builder.AddComponentParameter(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, (val) => SetPageIndexAndClearSelection(val)));
                __builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
                __builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (val) => SetSelectedDataItem(val)));
                __builder.AddComponentParameter(10, "PageSize", PageSize);
                __builder.AddAttribute(11, "Columns", (RenderFragment)((__builder2) =>
                {
                    __builder2.OpenComponent<DxGridCommandColumn>(12);
                    __builder2.AddComponentParameter(13, "NewButtonVisible", false);
                    __builder2.AddComponentParameter(14, "Caption", "Actions");
                    __builder2.AddComponentParameter(15, "Width", "90px");
                    __builder2.AddAttribute(16, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridCommandColumnCellDisplayTemplateContext>)((context) => (__builder3) =>
                    {
                        // Each row's template captures its own log, so the menu lambdas below act
                        // on that row's PatientLogId and LogType, not on the selected row.
                        PatientLogFinderViewModel log = context.DataItem as PatientLogFinderViewModel;
                        if (log != null)
                        {
                            __builder3.OpenElement(17, "div");
                            __builder3.AddAttribute(18, "class", "h-100 d-flex align-items-center w-auto");
                            __builder3.OpenComponent<PhsDropDownButton>(19);
                            __builder3.AddComponentParameter(20, "Text", "Actions");
                            __builder3.AddComponentParameter(21, "SizeMode", DevExpress.Blazor.SizeMode.Small);
                            __builder3.AddAttribute(22, "ChildContent", (RenderFragment)((__builder4) =>
                            {
                                __builder4.OpenComponent<DxContextMenuItem>(23);
                                __builder4.AddComponentParameter(24, "IconCssClass", "oi oi-pencil ");
                                __builder4.AddComponentParameter(25, "Text", "View/Edit");
                                __builder4.AddComponentParameter(26, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewLog(log.PatientLogId)));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(27, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(28);
                                __builder4.AddComponentParameter(29, "IconCssClass", "oi oi-trash");
                                __builder4.AddComponentParameter(30, "Text", "Delete");
                                __builder4.AddComponentParameter(31, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDelete(log)));
                                // Delete is enabled per row from that log type's delete
                                // preference; for example, a Financial log reads
                                // PatientLogFinancialDelete.
                                __builder4.AddComponentParameter(32, "Enabled", CanDelete(log.LogType));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(33, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(34);
                                __builder4.AddComponentParameter(35, "Text", "Create Task");
                                __builder4.AddComponentParameter(36, "IconCssClass", "oi oi-clipboard");
                                __builder4.AddComponentParameter(37, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => CreateTask()));
                                __builder4.AddComponentParameter(38, "Enabled", canCreateTask);
                                __builder4.AddComponentParameter(39, "BeginGroup", true);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(40, "\r\n                                ");
                                __builder4.OpenComponent<DxContextMenuItem>(41);
                                __builder4.AddComponentParameter(42, "Text", "Audit");
                                __builder4.AddComponentParameter(43, "IconCssClass", "hi hi-audit");
                                // Audit needs both the type's audit preference and an
                                // administrator. A non-admin sees it disabled even when the
                                // preference is on.
                                __builder4.AddComponentParameter(44, "Enabled", (CanAudit(log.LogType) && currUserIsAdmin));
                                __builder4.AddComponentParameter(45, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(log.PatientLogId.Value)));
                                __builder4.AddComponentParameter(46, "BeginGroup", true);
                                __builder4.CloseComponent();
                            })
                            );
                            __builder3.CloseComponent();
                            __builder3.CloseElement();
                        }
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(47, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(48);
                    __builder2.AddComponentParameter(49, "Width", "6rem");
                    __builder2.AddComponentParameter(50, "FieldName", "LogType");
                    __builder2.AddComponentParameter(51, "Caption", CaptionFor(t, "LogType"));
                    __builder2.AddAttribute(52, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((context) => (__builder3) =>
                    {
                        PatientLogFinderViewModel item = context.DataItem as PatientLogFinderViewModel;
                        if (item != null)
                        {
                            __builder3.OpenElement(53, "div");
                            // Shows the enum's description text rather than its member name.
                            __builder3.AddContent(54, EnumHelper.GetEnumDescription(item.LogType));
                            __builder3.CloseElement();
                        }
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(55, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(56);
                    __builder2.AddComponentParameter(57, "MinWidth", 100);
                    __builder2.AddComponentParameter(58, "FieldName", "CreateUser");
                    __builder2.AddComponentParameter(59, "Caption", CaptionFor(t, "CreateUser"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(60, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(61);
                    __builder2.AddComponentParameter(62, "MinWidth", 100);
                    __builder2.AddComponentParameter(63, "FieldName", "Tag");
                    __builder2.AddComponentParameter(64, "Caption", CaptionFor(t, "Tag"));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(65, "\r\n            ");
                    __builder2.OpenComponent<DxGridDataColumn>(66);
                    __builder2.AddComponentParameter(67, "MinWidth", 100);
                    __builder2.AddComponentParameter(68, "FieldName", "CreateDate");
                    __builder2.AddComponentParameter(69, "Caption", CaptionFor(t, "CreateDate"));
                    // Uses twelve-hour time with an AM/PM marker, so a log created at 14:05 shows
                    // its time part as 02:05 PM.
                    __builder2.AddComponentParameter(70, "DisplayFormat", "MM/dd/yyyy hh:mm tt");
                    __builder2.CloseComponent();
                })
                );
                // Keeps GridRef pointing at the grid instance rendered here.
                __builder.AddComponentReferenceCapture(71, (__value) => {
                    GridRef = (DxGrid)__value;
                }
                );
                __builder.CloseComponent();
            }
            else
            {
                // While loading is true, nothing renders in place of the grid. An empty list
                // therefore shows the alert only once a load has finished.
                if (!loading)
                {
                    __builder.OpenComponent<PhsAlert>(72);
                    __builder.AddComponentParameter(73, "CssClass", "mt-2");
                    __builder.AddComponentParameter(74, "Message", "No Patient Logs");
                    __builder.CloseComponent();
                }
            }
        }
       
        /// <summary>
        /// Returns null for a null item. For a saved row, the id is the same PatientLogId that the
        /// grid uses as its key.
        /// </summary>
        protected override int? GetUniqueId(PatientLogFinderViewModel item)
        {
            return item?.PatientLogId;
        }


        protected override async Task OnInitializedAsync()
        {
            // The admin flag and task permission are read before LoadData runs. A null
            // IsAdministrator counts as not an administrator.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var currUserResult = await CurrUserRepo.GetFullModel();
                currUserIsAdmin = currUserResult.Result.IsAdministrator.GetValueOrDefault();

                canCreateTask = await TaskSvc.CanCreateType(TaskType.Patient);

                await LoadData();

            });
        }


        public override async Task LoadData()
        {
            // The flag is set before the work and cleared after ShowAndInvoke returns, including
            // when the log fetch fails and returns early.
            loading = true;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Preferences are reloaded on every call, so a changed delete or audit setting
                // takes effect at the next reload.
                var prefsResult = await PrefRepo.GetMany(PrefName.PatientLogClinicalDelete, PrefName.PatientLogCounselingDelete, PrefName.PatientLogFinancialDelete, PrefName.PatientLogGeneralDelete, PrefName.PatientLogImmunizationDelete, PrefName.PatientLogSchedulingDelete);
                deletePrefs = prefsResult.Result;

                prefsResult = await PrefRepo.GetMany(PrefName.PatientLogClinicalAudit, PrefName.PatientLogCounselingAudit, PrefName.PatientLogFinancialAudit, PrefName.PatientLogGeneralAudit, PrefName.PatientLogImmunizationAudit, PrefName.PatientLogSchedulingAudit);
                auditPrefs = prefsResult.Result;

                var logsResult = await LogFinderRepo.GetForPatient(PatientId);
                // On failure Items is not replaced, so the grid keeps whatever it showed before.
                if (!logsResult.Success)
                {
                    return;
                }

                // Rows are sorted newest first: a log created at 10:00 comes above one created at
                // 9:00 the same day.
                await SetItems(logsResult.Result.OrderByDescending(x => x.CreateDate).ToList());
            });

            loading = false;
        }

        /// <summary>
        /// Opens the editor with only PatientId, which is the new-entry case; ViewLog also passes a
        /// PatientLogId.
        /// </summary>
        public async Task DoNew()
        {
            Dictionary<String, object> parameters = new Dictionary<string, object>
            {
                {"PatientId", PatientId}
            };

            PatientLogModel result =  await DlgSvc.ShowDlg<PatientLogEditDlg, PatientLogModel>("Patient Log Editor", parameters, ModalDlgSizes.Medium);
            // A cancelled dialog (null) or a returned model without an id leaves the selection and
            // the data untouched.
            if (result == null || result.PatientLogId.HasValue == false)
            {
                return;
            }

            // The new log's id is made the selection before the reload that brings its row into
            // Items.
            await ClearSelectionAndSetSelectedId(result.PatientLogId.Value);
            await LoadData();
        }

        /// <summary>
        /// Opens the editor on an existing log. LogId is the row's nullable PatientLogId, passed
        /// through unchanged.
        /// </summary>
        private async Task ViewLog(int? LogId)
        {
            Dictionary<String, object> parameters = new Dictionary<string, object>
            {
                {"PatientId", PatientId},
                {"PatientLogId", LogId}
            };

            PatientLogModel res = await DlgSvc.ShowDlg<PatientLogEditDlg, PatientLogModel>("Patient Log Editor", parameters, ModalDlgSizes.Medium);
            // A null result means no reload and no change to the selection.
            if (res == null)
            {
                return;
            }

            await LoadData();

            // After the reload, the edited Log text is copied onto the edited row. The change is
            // raised to listeners only when that row is the one selected.
            var edited = Items?.FirstOrDefault(x => x.PatientLogId == LogId);
            if (edited != null)
            {
                edited.Log = res.Log;
            }

            if (SelectedItem != null && SelectedItem.PatientLogId == LogId)
            {
                SelectedItem.Log = res.Log;
                await SelectedItemChanged.InvokeAsync(SelectedItem);
            }
        }

        /// <summary>
        /// Starts a patient task from this patient, with the same PatientId filling both id
        /// arguments. It does not depend on the row whose menu was used.
        /// </summary>
        private async Task CreateTask()
        {
            await TaskSvc.CreateTaskFromSourceObject(PatientId, PatientId, TaskType.Patient);
        }

        /// <summary>
        /// Delete goes through the base ProcessDelete, with LogRepo.Delete as the action and the
        /// confirmation text as the prompt. PatientLogId.Value throws if the row has no id.
        /// </summary>
        private async Task OnDelete(PatientLogFinderViewModel log)
        {
            await ProcessDelete(((x) => LogRepo.Delete(x)), log.PatientLogId.Value, "Are you sure you want to delete this Patient Log?");
        }

        /// <summary>
        /// Opens the audit list for the "PatientLog" entity with this id. The returned task is
        /// handed back to the caller without being awaited here.
        /// </summary>
        private Task DoAudit(int LogId)
        {
            return AuditSvc.ShowEntityAudits("PatientLog", LogId, "Log");
        }

        /// <summary>
        /// Maps each of the six log types to its own delete preference. An enum value outside those
        /// six throws ArgumentOutOfRangeException, which would surface during rendering because
        /// this is called for every row.
        /// </summary>
        private bool CanDelete(PatientLogType logType)
        {
            if (deletePrefs == null)
            {
                return false;
            }

            switch (logType)
            {
                case PatientLogType.General:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogGeneralDelete);
                case PatientLogType.Clinical:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogClinicalDelete);
                case PatientLogType.Financial:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogFinancialDelete);
                case PatientLogType.Scheduling:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogSchedulingDelete);
                case PatientLogType.Counseling:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogCounselingDelete);
                case PatientLogType.Immunization:
                    return deletePrefs.GetBoolPref(PrefName.PatientLogImmunizationDelete);
                default:
                    throw new ArgumentOutOfRangeException(nameof(logType), logType, null);
            }
        }

        /// <summary>
        /// Uses the same mapping as CanDelete, applied to the audit preferences. The caller also
        /// requires an administrator before enabling Audit.
        /// </summary>
        private bool CanAudit(PatientLogType logType)
        {
            if (auditPrefs == null)
            {
                return false;
            }

            switch (logType)
            {
                case PatientLogType.General:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogGeneralAudit);
                case PatientLogType.Clinical:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogClinicalAudit);
                case PatientLogType.Financial:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogFinancialAudit);
                case PatientLogType.Scheduling:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogSchedulingAudit);
                case PatientLogType.Counseling:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogCounselingAudit);
                case PatientLogType.Immunization:
                    return auditPrefs.GetBoolPref(PrefName.PatientLogImmunizationAudit);
                default:
                    throw new ArgumentOutOfRangeException(nameof(logType), logType, null);
            }
        }
    }
}
