/*
 * Shows one patient's inbound referrals in a DevExpress grid whose markup is built by hand in
 * BuildRenderTree, with a per-row menu to view or edit, delete or audit a referral. Initialization
 * loads two preferences and the current user's administrator flag, then hooks LoadData to
 * TaskSvc.TaskProcessed; Dispose unhooks it. LoadData runs when the PatientId parameter changes,
 * when the task service raises its event, and after an editor dialog returns a result. Each load
 * searches the view repository, sorts the rows newest first and passes them to the base grid's
 * SetItems. Context decides which columns render and whether the actions column is visible.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Referral
{
    /// <summary>
    /// Selection, paging, dialogs, deletion and the processing overlay come from the
    /// PhsSelectableGridBase base class; this class supplies the columns, the data load and the row
    /// actions.
    /// </summary>
    public class ReferralInboundList : PhsSelectableGridBase<ReferralInboundViewModel>, IDisposable
    {
        [Inject] private TaskSvc TaskSvc { get; set; }
        [Inject] private IAuditSvc AuditSvc { get; set; }
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
        [Inject] private IReferralInboundRepo ReferralInboundRepo { get; set; }
        [Inject] private IReferralInboundViewRepo ReferralInboundViewRepo { get; set; }

        /// <summary>
        /// Starts true so that the "No Inbound Referrals" alert stays hidden until the first search
        /// has finished.
        /// </summary>
        protected bool Loading { get; set; } = true;

        /// <summary>
        /// A new value arriving through SetParametersAsync triggers a reload; the same value does
        /// not.
        /// </summary>
        [Required][Parameter] public int PatientId { get; set; }
        /// <summary>
        /// Patient adds the widest set of columns, Appointment adds only a note column, and
        /// ImageIndexing or SingleSelect hide the actions column. Left unset, it takes the first
        /// enum member, Patient.
        /// </summary>
        [Parameter] public ReferralInboundListContext Context { get; set; }
        [Parameter] public bool ReadOnly { get; set; }

        /// <summary>
        /// True only for the Patient and Appointment contexts.
        /// </summary>
        private bool ShowActions => Context != ReferralInboundListContext.ImageIndexing && Context != ReferralInboundListContext.SingleSelect;

        /// <summary>
        /// Read by the Audit menu item to decide whether it is enabled; stays false until
        /// OnInitializedAsync sets it.
        /// </summary>
        private bool currUserIsAdmin;
        /// <summary>
        /// Stays null until initialization loads it, and the Delete item is disabled while it is
        /// null.
        /// </summary>
        private PrefDictionary prefs;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The outer div is always emitted. The grid renders only when there are items, and the
            // alert only when loading has finished with no items, so an empty list that is still
            // loading renders just the empty div.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100 mt-1");

            if (Items?.Count > 0)
            {
                // Used by CaptionFor to read column captions from the view model's properties.
                var t = typeof(ReferralInboundViewModel);

                builder.OpenComponent<DxGrid>(2);
                builder.AddComponentParameter(3, "Data", Items);
                // Matches the key returned by GetUniqueId, so the grid and the base selection
                // logic both identify rows by ReferralInboundId.
                builder.AddComponentParameter(4, "KeyFieldName", "ReferralInboundId");
                builder.AddComponentParameter(5, "PageIndex", GridPageIndex);
                // Changing pages goes through the base handler, which also clears the current
                // selection.
                builder.AddComponentParameter(6, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                builder.AddComponentParameter(7, "SelectedDataItem", SelectedItem);
                builder.AddComponentParameter(8, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, v => SetSelectedDataItem(v)));
                builder.AddComponentParameter(9, "PageSize", PageSize);
                // A read-only list cannot select rows by clicking them.
                builder.AddComponentParameter(10, "AllowSelectRowByClick", !ReadOnly);
                builder.AddComponentParameter(11, "AllowColumnReorder", false);
                // Columns that depend on Context carry their own fixed sequence numbers, so the
                // render diff stays consistent when a context adds or drops columns.
                builder.AddAttribute(12, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<DxGridDataColumn>(13);
                    columns.AddComponentParameter(14, "Caption", "Actions");
                    columns.AddComponentParameter(15, "Width", "8em");
                    columns.AddComponentParameter(16, "ShowInColumnChooser", false);
                    // The actions column is always declared and hidden through Visible instead of
                    // being left out of the tree.
                    columns.AddComponentParameter(17, "Visible", ShowActions);
                    columns.AddAttribute(18, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                    {
                        // Rows that are not view models render an empty cell.
                        if (context.DataItem is not ReferralInboundViewModel referral) return;

                        cell.OpenElement(19, "div");
                        cell.AddAttribute(20, "class", "h-100 d-flex align-items-center w-auto");
                        cell.OpenComponent<PhsDropDownButton>(21);
                        cell.AddComponentParameter(22, "Text", "Actions");
                        cell.AddComponentParameter(23, "SizeMode", SizeMode.Small);
                        cell.AddAttribute(24, "ChildContent", (RenderFragment)(menu =>
                        {
                            menu.OpenComponent<DxContextMenuItem>(25);
                            menu.AddComponentParameter(26, "IconCssClass", "oi oi-pencil ");
                            menu.AddComponentParameter(27, "Text", "View/Edit");
                            // Each lambda captures the referral of its own row, so a click acts on
                            // that row and not on the selected row.
                            menu.AddComponentParameter(28, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewReferral(referral.ReferralInboundId)));
                            menu.CloseComponent();

                            menu.OpenComponent<DxContextMenuItem>(30);
                            menu.AddComponentParameter(31, "IconCssClass", "oi oi-trash");
                            menu.AddComponentParameter(32, "Text", "Delete");
                            menu.AddComponentParameter(33, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDelete(referral)));
                            // Delete is enabled only after preferences have loaded and the
                            // InboundReferralDelete preference reads true.
                            menu.AddComponentParameter(34, "Enabled", prefs != null && prefs.GetBoolPref(PrefName.InboundReferralDelete));
                            menu.CloseComponent();

                            menu.OpenComponent<DxContextMenuItem>(36);
                            menu.AddComponentParameter(37, "Text", "Audit");
                            menu.AddComponentParameter(38, "IconCssClass", "hi hi-audit");
                            menu.AddComponentParameter(39, "Enabled", currUserIsAdmin);
                            menu.AddComponentParameter(40, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(referral.ReferralInboundId.Value)));
                            // Starts a new menu group, so Audit is visually separated from
                            // View/Edit and Delete.
                            menu.AddComponentParameter(41, "BeginGroup", true);
                            menu.CloseComponent();
                        }));
                        cell.CloseComponent();
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(43);
                    columns.AddComponentParameter(44, "FieldName", "ReferralDate");
                    columns.AddComponentParameter(45, "DisplayFormat", "MM/dd/yyyy");
                    // The initial sort is descending by ReferralDate, the same order LoadData
                    // applies to the list it fetches.
                    columns.AddComponentParameter(46, "SortIndex", 0);
                    columns.AddComponentParameter(47, "MinWidth", 100);
                    columns.AddComponentParameter(48, "SortOrder", GridColumnSortOrder.Descending);
                    columns.AddComponentParameter(49, "Caption", PhsComponentBase.CaptionFor(t, "ReferralDate"));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(51);
                    columns.AddComponentParameter(52, "FieldName", "OutsideProviderFriendlyName");
                    columns.AddComponentParameter(53, "MinWidth", 100);
                    columns.AddComponentParameter(54, "Caption", "Outside Provider");
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(56);
                    columns.AddComponentParameter(57, "FieldName", "Npi");
                    columns.AddComponentParameter(58, "MinWidth", 70);
                    columns.AddComponentParameter(59, "Caption", PhsComponentBase.CaptionFor(t, "Npi"));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(61);
                    columns.AddComponentParameter(62, "FieldName", "SpecialtyText");
                    columns.AddComponentParameter(63, "MinWidth", 100);
                    columns.AddComponentParameter(64, "Caption", "Specialty");
                    columns.CloseComponent();

                    // Appointment date, primary provider, note, image and authorization columns
                    // appear only in the Patient context.
                    if (Context == ReferralInboundListContext.Patient)
                    {
                        columns.OpenComponent<DxGridDataColumn>(65);
                        columns.AddComponentParameter(66, "FieldName", "AppointmentDate");
                        columns.AddComponentParameter(67, "Caption", PhsComponentBase.CaptionFor(t, "AppointmentDate"));
                        columns.AddComponentParameter(68, "MinWidth", 100);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(70);
                        columns.AddComponentParameter(71, "FieldName", "PrimaryProvider");
                        columns.AddComponentParameter(72, "Caption", PhsComponentBase.CaptionFor(t, "PrimaryProvider"));
                        columns.AddComponentParameter(73, "MinWidth", 100);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(75);
                        columns.AddComponentParameter(76, "FieldName", "HasNote");
                        columns.AddComponentParameter(77, "Caption", PhsComponentBase.CaptionFor(t, "HasNote"));
                        columns.AddComponentParameter(78, "Width", "4rem");
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(80);
                        columns.AddComponentParameter(81, "FieldName", "HasImages");
                        columns.AddComponentParameter(82, "Caption", PhsComponentBase.CaptionFor(t, "HasImages"));
                        columns.AddComponentParameter(83, "MinWidth", 80);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(85);
                        columns.AddComponentParameter(86, "FieldName", "Authorization");
                        columns.AddComponentParameter(87, "Caption", PhsComponentBase.CaptionFor(t, "Authorization"));
                        columns.AddComponentParameter(88, "MinWidth", 120);
                        columns.CloseComponent();
                    }

                    // The Appointment context gets only a narrow note column here.
                    if (Context == ReferralInboundListContext.Appointment)
                    {
                        columns.OpenComponent<DxGridDataColumn>(89);
                        columns.AddComponentParameter(90, "FieldName", "HasNote");
                        columns.AddComponentParameter(91, "Caption", PhsComponentBase.CaptionFor(t, "HasNote"));
                        columns.AddComponentParameter(92, "MinWidth", 10);
                        columns.CloseComponent();
                    }

                    columns.OpenComponent<DxGridDataColumn>(93);
                    columns.AddComponentParameter(94, "FieldName", "SignOffStatus");
                    columns.AddComponentParameter(95, "MinWidth", 100);
                    columns.AddComponentParameter(96, "Caption", PhsComponentBase.CaptionFor(t, "SignOffStatus"));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(98);
                    columns.AddComponentParameter(99, "FieldName", "Active");
                    columns.AddComponentParameter(100, "MinWidth", 70);
                    columns.AddComponentParameter(101, "Caption", PhsComponentBase.CaptionFor(t, "Active"));
                    columns.CloseComponent();

                    if (Context == ReferralInboundListContext.Patient)
                    {
                        columns.OpenComponent<DxGridDataColumn>(102);
                        columns.AddComponentParameter(103, "FieldName", "AuthorizationRequired");
                        columns.AddComponentParameter(104, "Caption", PhsComponentBase.CaptionFor(t, "AuthorizationRequired"));
                        columns.AddComponentParameter(105, "MinWidth", 100);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(107);
                        columns.AddComponentParameter(108, "FieldName", "Validated");
                        columns.AddComponentParameter(109, "Caption", PhsComponentBase.CaptionFor(t, "Validated"));
                        columns.AddComponentParameter(110, "MinWidth", 100);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(112);
                        columns.AddComponentParameter(113, "FieldName", "ReferralInboundId");
                        columns.AddComponentParameter(114, "Caption", "Referral Inbound ID");
                        columns.AddComponentParameter(115, "MinWidth", 110);
                        columns.CloseComponent();
                    }
                }));
                // Keeps the rendered grid instance in GridRef after each render.
                builder.AddComponentReferenceCapture(116, value => GridRef = (DxGrid)value);
                builder.CloseComponent();
            }
            else if (!Loading)
            {
                builder.OpenElement(117, "div");
                builder.OpenComponent<PhsAlert>(118);
                builder.AddComponentParameter(119, "Message", "No Inbound Referrals");
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// A null item yields null; otherwise the referral id is the key the base class uses to
        /// keep track of the selected row.
        /// </summary>
        protected override int? GetUniqueId(ReferralInboundViewModel item) => item?.ReferralInboundId;

        protected override async Task OnInitializedAsync()
        {
            // Runs the initialization inside the processing service wrapper, so the whole sequence
            // happens under its processing display.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var prefResult = await PrefsRepo.GetMany(PrefName.InboundReferralAdd, PrefName.InboundReferralDelete);
                // Fills the dictionary that the Delete item reads when the grid renders.
                prefs = prefResult.Result;

                var currUser = await CurrUserRepo.GetFullModel();
                // A null administrator flag counts as false, which leaves Audit disabled.
                currUserIsAdmin = currUser.Result.IsAdministrator.GetValueOrDefault();

                // Registered only after the preferences and user have loaded; Dispose removes it
                // again.
                TaskSvc.TaskProcessed += LoadData;
            });
        }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            // Compares the incoming PatientId with the current one before the base class assigns
            // it. Example: current 5, incoming 7, so PatientId becomes 7 and a reload starts; an
            // incoming 5 does nothing.
            foreach (var parameter in parameters)
            {
                if (parameter.Name == "PatientId" && (int)parameter.Value != PatientId)
                {
                    // Assigned here, ahead of the base call, so that LoadData searches with the
                    // new patient id.
                    PatientId = (int)parameter.Value;
                    // Started without awaiting, so the base parameter assignment carries on while
                    // the search runs.
                    LoadData();
                }
            }

            // The base call then assigns every parameter, PatientId included, and runs the normal
            // lifecycle.
            return base.SetParametersAsync(parameters);
        }

        public override async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Set again on every reload, so the empty alert is hidden while a new search is in
                // progress.
                Loading = true;
                // Inactive referrals are included; the Active column shows each row's state.
                var args = new ReferralInboundViewSearchArgsModel { PatientId = PatientId, ActiveOnly = false };
                var resp = await ReferralInboundViewRepo.Search(args);
                // A failed search yields an empty list, which after loading finishes shows the "No
                // Inbound Referrals" alert.
                await SetItems(resp.Success ? resp.Result.OrderByDescending(x => x.ReferralDate).ToList() : new List<ReferralInboundViewModel>());
                Loading = false;
            });

            // Rerenders once the wrapped load has completed so the grid picks up the new Items and
            // Loading value.
            StateHasChanged();
        }

        public async Task AddReferral()
        {
            // Only the patient id is passed, and no referral id, so the dialog opens for a new
            // referral.
            var dataBag = new Dictionary<string, object> { { "PatientId", PatientId } };
            var data = await DlgSvc.ShowDlg<ReferralInboundEditDlg, ReferralInboundModel>("Inbound Referral Editor", dataBag, ModalDlgSizes.Medium);
            // A null result means the dialog returned nothing, and the list is left as it is.
            if (data == null) return;

            // The new id is marked for selection before the reload so the new row comes back
            // selected.
            await ClearSelectionAndSetSelectedId(data.ReferralInboundId.Value);
            await LoadData();
        }

        private async Task ViewReferral(int? refId)
        {
            // Passing ReferralId makes the same editor dialog open the existing referral.
            var dataBag = new Dictionary<string, object> { { "PatientId", PatientId }, { "ReferralId", refId } };
            var data = await DlgSvc.ShowDlg<ReferralInboundEditDlg, ReferralInboundModel>("Inbound Referral Editor", dataBag, ModalDlgSizes.Medium);
            if (data == null) return;

            // Reloads only when the dialog returned a referral.
            await LoadData();
        }

        private async Task OnDelete(ReferralInboundViewModel referral)
        {
            // The base ProcessDelete asks for confirmation with this message before it calls the
            // repository's Delete with the id.
            await ProcessDelete(ReferralInboundRepo.Delete, referral.ReferralInboundId.Value, "Are you sure you want to delete this Inbound Referral?");
        }

        private Task DoAudit(int refId)
        {
            // Opens the audit history recorded for the entity type "ReferralInbound" with this id,
            // titled "Inbound Referral".
            return AuditSvc.ShowEntityAudits("ReferralInbound", refId, "Inbound Referral");
        }

        public enum ReferralInboundListContext
        {
            Patient,
            Appointment,
            ImageIndexing,
            SingleSelect
        }

        public void Dispose()
        {
            // Removes the handler added in OnInitializedAsync so that task events no longer reach
            // this component after disposal.
            TaskSvc.TaskProcessed -= LoadData;
        }
    }
}
