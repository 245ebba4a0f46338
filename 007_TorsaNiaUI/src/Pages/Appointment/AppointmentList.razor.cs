/*
 * Shows appointment search results as a paged, selectable DevExpress grid that is built entirely
 * in code, with cell templates that turn status fields into action links. A search comes from
 * LoadData, from the pager or from the context menus' refresh callbacks. It reloads the permission
 * prefs, fetches one page of appointments, hands them to SetItems and re-renders. Cell links call
 * the appointment service to check in, check out, tag, relocate or stamp other times. On success
 * most of them re-read only that row through RefreshAppt instead of searching again. The prefs
 * field is shared by the permission checks and is null until the first Search assigns it.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Appointment
{
    /// <summary>
    /// Items, SelectedItem, SelectedId, GridRef, PageSize, ProcessingSvc, DlgSvc, SetItems and the
    /// selection helpers used below are not declared in this class, so they come from its base
    /// class chain; GetUniqueId keys rows by appointment id.
    /// </summary>
    public class AppointmentList : CyvirenSelectableGridBase<AppointmentFinderViewModel>
    {
        [Inject]
        private ICurrentUserRepo CurrUserRepo { get; set; }

        [Inject]
        private AppointmentTagColorSvc TagColorSvc { get; set; }

        [Inject]
        private LayoutConfigSvc GridConfigSvc { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        /// <summary>
        /// PagerClick writes the newly chosen page number into this service's AppointmentListState.
        /// </summary>
        [Inject]
        private AppointmentListStateSvc StateSvc { get; set; }

        [Inject]
        private PatApptSvc PatApptSvc { get; set; }

        [Inject]
        private AppointmentSvc ApptSvc { get; set; }

        [Inject]
        private IAppointmentFinderViewRepo ApptFinderRepo { get; set; }
        [Inject]
        private NavigationManager NavMgr { get; set; }
        [Inject]
        private IEncounterRepo EncRepo { get; set; }
        /// <summary>
        /// Search asks this repo for four prefs on every call, so permission changes are picked up
        /// on the next search.
        /// </summary>
        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// Passed to CaptionFor so column captions come from the view model type; Decorate repeats
        /// the same lookup to recognise the tag column.
        /// </summary>
        private Type t = typeof(AppointmentFinderViewModel);
        /// <summary>
        /// Filled by AddComponentReferenceCapture during rendering, so it is null until the first
        /// render has completed; ShowActionsMenu opens it.
        /// </summary>
        private PatientApptContextMenu patApptMenu;
        private AdminApptContextMenu adminApptMenu;
        /// <summary>
        /// Replaced on each Search; while it is still null, CanAddAppts and CanEditAppts read
        /// false.
        /// </summary>
        private PrefDictionary prefs;
        /// <summary>
        /// Set only after a fetch succeeds, so the empty-result message never shows before the
        /// first successful search.
        /// </summary>
        private bool searched = false;
        /// <summary>
        /// True while Search is running, which keeps the empty-result message hidden during a
        /// fetch.
        /// </summary>
        private bool searching = false;
        /// <summary>
        /// Set once in OnInitializedAsync and passed on to the patient appointment menu.
        /// </summary>
        private bool currUserIsAdmin = false;

        /// <summary>
        /// One instance is reused: PagerClick changes its Page in place, and the refresh callbacks
        /// and LoadData search again with it.
        /// </summary>
        public AppointmentFinderViewSearchArgsModel CurrentSearchArgs { get; set; }

        private bool CanAddAppts
        {
            get
            {
                return this.prefs?.GetBoolPref(PrefName.AppointmentAdd) ?? false;
            }
        }

        /// <summary>
        /// Gates the tag, location, check-in, check-out and other-time links; when prefs are
        /// missing or the pref is false, those links render disabled.
        /// </summary>
        private bool CanEditAppts
        {
            get
            {
                return this.prefs?.GetBoolPref(PrefName.AppointmentEdit) ?? false;
            }
        }

        /// <summary>
        /// Sequence numbers are fixed constants, so Blazor's diff matches the same frames on every
        /// render; the conditional blocks keep their own numbers, so their presence or absence does
        /// not shift the others.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // The grid stays in the tree even when empty and is only hidden, so GridRef stays
            // captured; when Items is null, null > 0 is false and the class is "d-none".
            builder.AddAttribute(1, "class", this.Items?.Count > 0 ? "" : "d-none");
            builder.OpenComponent<GridConfigControl>(2);
            // The lambda reads GridRef when it is invoked rather than at render time, so it
            // reaches the grid that is captured later in this render.
            builder.AddComponentParameter(3, "ShowColumnChooser", new Action(() => this.GridRef.ShowColumnChooser()));
            builder.AddComponentParameter(4, "PrefName", PrefName.AppointmentFinderListLayoutPA);
            builder.AddComponentParameter(5, "PageSize", this.PageSize);
            // Before GridRef is captured, saving returns null and loading does nothing, because
            // both use null-conditional calls.
            builder.AddComponentParameter(6, "GetGridLayout", new Func<GridPersistentLayout>(() => this.GridRef?.SaveLayout()));
            builder.AddComponentParameter(7, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, new Action<GridPersistentLayout>(l => this.GridRef?.LoadLayout(l))));
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(gridBuilder =>
            {
                gridBuilder.OpenComponent<DxGrid>(0);
                gridBuilder.AddComponentParameter(1, "Data", this.Items);
                gridBuilder.AddComponentParameter(2, "style", "max-height: 100%");
                gridBuilder.AddComponentParameter(3, "CssClass", "mt-2");
                gridBuilder.AddComponentParameter(4, "KeyFieldName", "AppointmentId");
                gridBuilder.AddComponentParameter(5, "AllowSelectRowByClick", true);
                gridBuilder.AddComponentParameter(6, "SelectedDataItem", this.SelectedItem);
                // Grid selection changes go through SetSelectedDataItem, so the base class's
                // selection state follows the grid.
                gridBuilder.AddComponentParameter(7, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, new Func<object, Task>(v => this.SetSelectedDataItem(v))));
                gridBuilder.AddComponentParameter(8, "PageSize", this.PageSize);
                // The grid's own pager is off because paging is done server-side through Search
                // and the Pager below; each fetch fills one grid page of PageSize rows.
                gridBuilder.AddComponentParameter(9, "PagerVisible", false);
                // Decorate runs for each grid element and applies the row colours and the tag
                // background.
                gridBuilder.AddComponentParameter(10, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(this.Decorate));
                // Column resizing and sorting are allowed only while the layout service is in
                // config mode; otherwise the layout stays fixed.
                gridBuilder.AddComponentParameter(11, "ColumnResizeMode", this.GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
                gridBuilder.AddComponentParameter(12, "AllowSort", this.GridConfigSvc.IsConfigMode);
                gridBuilder.AddAttribute(13, "Columns", (RenderFragment)this.BuildColumns);
                gridBuilder.AddComponentReferenceCapture(14, value => this.GridRef = (DxGrid)value);
                gridBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Items?.Count == 0 is false when Items is null, so the message needs an empty list
            // from a completed search; page 1 gives "No Appointments Found" and page 3 gives "No
            // More Appointments".
            if (this.Items?.Count == 0 && this.searched && !this.searching)
            {
                var message = this.CurrentSearchArgs?.Page == 1 ? "No Appointments Found" : "No More Appointments";
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "style", "height: 36px");
                builder.OpenComponent<CyvirenAlert>(11);
                builder.AddComponentParameter(12, "CssClass", "mt-3 no-appts-message");
                builder.AddComponentParameter(13, "Message", message);
                builder.CloseComponent();
                builder.CloseElement();
            }

            // The pager also shows for an empty page past the first, so the user can step back;
            // for example, Page 2 with 0 items still shows it.
            if (this.Items?.Count > 0 || this.CurrentSearchArgs?.Page > 1)
            {
                builder.OpenComponent<Pager>(14);
                builder.AddComponentParameter(15, "Page", this.CurrentSearchArgs?.Page);
                builder.AddComponentParameter(16, "ItemCount", this.Items?.Count ?? 0);
                builder.AddComponentParameter(17, "PageSize", this.PageSize);
                builder.AddComponentParameter(18, "PagerClicked", EventCallback.Factory.Create<Pager.PagerClickDirection>(this, new Func<Pager.PagerClickDirection, Task>(this.PagerClick)));
                builder.CloseComponent();
            }

            // Both menus are always rendered so their references exist before any Actions button
            // is clicked; adding admin or group appointments from this list is turned off.
            builder.OpenComponent<PatientApptContextMenu>(19);
            builder.AddComponentParameter(20, "AllowAddAdminAppt", false);
            builder.AddComponentParameter(21, "AllowAddGroupAppt", false);
            builder.AddComponentParameter(22, "Source", ApptContextMenuSource.AppointmentList);
            builder.AddComponentParameter(23, "OnAdd", EventCallback.Factory.Create<int>(this, new Func<int, Task>(this.AfterAdd)));
            builder.AddComponentParameter(24, "OnDelete", EventCallback.Factory.Create<int>(this, new Func<int, Task>(this.AfterDelete)));
            builder.AddComponentParameter(25, "CurrUserIsAdmin", this.currUserIsAdmin);
            // The lambda reads CurrentSearchArgs when the menu fires, so a refresh repeats the
            // latest search, including its current page.
            builder.AddComponentParameter(26, "TriggerRefresh", EventCallback.Factory.Create(this, new Func<Task>(() => this.Search(this.CurrentSearchArgs))));
            builder.AddComponentReferenceCapture(27, value => this.patApptMenu = (PatientApptContextMenu)value);
            builder.CloseComponent();

            builder.OpenComponent<AdminApptContextMenu>(28);
            builder.AddComponentParameter(29, "AllowAddAdminAppt", false);
            builder.AddComponentParameter(30, "Source", ApptContextMenuSource.AppointmentList);
            builder.AddComponentParameter(31, "TriggerRefresh", EventCallback.Factory.Create(this, new Func<Task>(() => this.Search(this.CurrentSearchArgs))));
            builder.AddComponentReferenceCapture(32, value => this.adminApptMenu = (AdminApptContextMenu)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the columns in display order; the Actions column and the first StartDate column
        /// are built by hand, and the rest go through AddDataColumn.
        /// </summary>
        private void BuildColumns(RenderTreeBuilder columns)
        {
            columns.OpenComponent<DxGridDataColumn>(0);
            columns.AddComponentParameter(1, "Caption", "Actions");
            columns.AddComponentParameter(2, "Width", "8em");
            columns.AddComponentParameter(3, "ShowInColumnChooser", false);
            columns.AddAttribute(4, "CellDisplayTemplate", CellTemplate((cell, appt) =>
            {
                // A fresh id on each render gives every Actions button a unique DOM id, which
                // ShowActionsMenu hands to the menu so it opens at that button.
                var id = Guid.NewGuid().ToString();
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");
                cell.OpenComponent<DxButton>(2);
                cell.AddComponentParameter(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<MouseEventArgs, Task>(e => this.ShowActionsMenu(e, appt, id))));
                cell.AddComponentParameter(4, "Text", "Actions");
                cell.AddComponentParameter(5, "Id", id);
                cell.AddComponentParameter(6, "SizeMode", (SizeMode?)SizeMode.Small);
                cell.AddComponentParameter(7, "IconCssClass", "oi oi-caret-bottom ms-2");
                cell.AddComponentParameter(8, "IconPosition", ButtonIconPosition.AfterText);
                cell.CloseComponent();
                cell.CloseElement();
            }));
            columns.CloseComponent();

            AddDataColumn(columns, "StatusText", CyvirenComponentBase.CaptionFor(t, "StatusText"), width: "6em");

            AddDataColumn(columns, "AppointmentTagName", CyvirenComponentBase.CaptionFor(t, "AppointmentTagName"), width: "8em",
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    // Admin appointments get an empty tag cell; the same check blanks their
                    // location, check-in, check-out and other-time cells.
                    if (appt.IsAdminAppt)
                    {
                        return;
                    }

                    cell.OpenComponent<CyvirenNavLink>(0);
                    cell.AddComponentParameter(1, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.OpenApptTagDlg(appt))));
                    cell.AddComponentParameter(2, "Enabled", this.CanEditAppts);
                    cell.AddComponentParameter(3, "Style", this.GetTagTextStyle(appt));
                    cell.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
                        content.AddContent(0, string.IsNullOrEmpty(appt.AppointmentTagName) ? "Apply Tag" : appt.AppointmentTagName)));
                    cell.CloseComponent();
                }));

            AddDataColumn(columns, "LocationName", CyvirenComponentBase.CaptionFor(t, "LocationName"), width: "8em",
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    if (appt.IsAdminAppt)
                    {
                        return;
                    }

                    AddNavLink(cell,
                        EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.OpenLocationDlg(appt))),
                        this.CanEditAppts,
                        string.IsNullOrEmpty(appt.LocationName) ? "Select" : appt.LocationName);
                }));

            AddDataColumn(columns, "CheckIn", "Check In", width: "6em",
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    if (appt.IsAdminAppt)
                    {
                        return;
                    }

                    // An active appointment that is not checked in shows the link; one that is
                    // checked in shows the time; a non-active appointment with no check-in stays
                    // blank.
                    if (this.ShouldShowCheckInLink(appt))
                    {
                        AddNavLink(cell,
                            EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.DoCheckIn(appt))),
                            this.CanEditAppts,
                            "Check In");
                        return;
                    }

                    if (appt.CheckIn.HasValue)
                    {
                        AddTimeSpan(cell, appt.CheckIn.Value);
                    }
                }));

            AddDataColumn(columns, "CheckOut", "Check Out", width: "6em",
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    if (appt.IsAdminAppt)
                    {
                        return;
                    }

                    // The Check Out link shows until a check-out exists, but stays disabled until
                    // CheckIn has a value, so checking out before checking in cannot be clicked.
                    if (!appt.CheckOut.HasValue)
                    {
                        AddNavLink(cell,
                            EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.DoCheckOut(appt))),
                            appt.CheckIn.HasValue && this.CanEditAppts,
                            "Check Out");
                        return;
                    }

                    AddTimeSpan(cell, appt.CheckOut.Value);
                }));

            // These four hidden columns share one builder; each gets a getter for its own time
            // field.
            this.AddOtherTimeColumn(columns, "ExamIn", "Exam In", appt => appt.ExamIn);
            this.AddOtherTimeColumn(columns, "ExamOut", "Exam Out", appt => appt.ExamOut);
            this.AddOtherTimeColumn(columns, "TriageIn", "Triage In", appt => appt.TriageIn);
            this.AddOtherTimeColumn(columns, "TriageOut", "Triage Out", appt => appt.TriageOut);

            AddDataColumn(columns, "HasNote", "Has Note", width: "6em",
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    // Notes with content become a "Yes" link that opens NoteAsHtml in a dialog;
                    // otherwise a plain "No" is shown.
                    if (appt.HasNote)
                    {
                        cell.OpenComponent<CyvirenNavLink>(0);
                        cell.AddComponentParameter(1, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.ShowNote(appt.NoteAsHtml))));
                        cell.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Yes")));
                        cell.CloseComponent();
                        return;
                    }

                    // These frames use sequence numbers 3 and 4, not the link branch's 0 to 2, so
                    // the diff treats the two branches as different content.
                    cell.OpenElement(3, "span");
                    cell.AddContent(4, "No");
                    cell.CloseElement();
                }));

            // Built by hand because it sets SortOrder, which AddDataColumn cannot pass; the cell
            // links to the latest encounter.
            columns.OpenComponent<DxGridDataColumn>(5);
            columns.AddComponentParameter(6, "FieldName", "StartDate");
            columns.AddComponentParameter(7, "Width", "11em");
            columns.AddComponentParameter(8, "Caption", CyvirenComponentBase.CaptionFor(t, "StartDate"));
            columns.AddComponentParameter(9, "SortOrder", GridColumnSortOrder.None);
            columns.AddAttribute(10, "CellDisplayTemplate", CellTemplate((cell, appt) =>
            {
                if (!appt.StartDate.HasValue)
                {
                    return;
                }

                cell.OpenComponent<CyvirenNavLink>(0);
                // DisableGotoEncounter decides whether the date link can be clicked.
                cell.AddComponentParameter(1, "Enabled", !this.DisableGotoEncounter(appt));
                cell.AddComponentParameter(2, "DoNotDim", true);
                cell.AddComponentParameter(3, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<MouseEventArgs, Task>(args => this.GotoEncounter(appt, args))));
                cell.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
                    content.AddContent(0, appt.StartDate.Value.ToString("MM/dd/yyyy hh:mm tt"))));
                cell.CloseComponent();
            }));
            columns.CloseComponent();

            // A second, hidden column on the same field that shows only the time; it can be shown
            // through the column chooser.
            AddDataColumn(columns, "StartDate", "Start Time", width: "6em", displayFormat: "hh:mm tt", visible: false);

            AddDataColumn(columns, "PatientName", "Patient", minWidth: 120,
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    cell.OpenComponent<RestrictedPatientNav>(0);
                    cell.AddComponentParameter(1, "PatientId", appt.PatientId);
                    // Clicking the patient name also makes this row the selected item.
                    cell.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(() => this.SelectedItem = appt)));
                    cell.AddComponentParameter(3, "IsRestricted", appt.PatientRestricted);
                    cell.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddContent(0, appt.PatientName)));
                    cell.CloseComponent();
                }));

            AddDataColumn(columns, "InstitutionId", CyvirenComponentBase.CaptionFor(t, "InstitutionId"), minWidth: 100);
            AddDataColumn(columns, "Subject", CyvirenComponentBase.CaptionFor(t, "Subject"), minWidth: 100, visible: false);
            AddDataColumn(columns, "ProviderName", "Primary Provider", minWidth: 100);
            AddDataColumn(columns, "OtherProviders", CyvirenComponentBase.CaptionFor(t, "OtherProviders"), minWidth: 100, visible: false);
            AddDataColumn(columns, "Resources", CyvirenComponentBase.CaptionFor(t, "Resources"), minWidth: 100, visible: false);
            AddDataColumn(columns, "TypeName", CyvirenComponentBase.CaptionFor(t, "TypeName"), minWidth: 150);
            AddDataColumn(columns, "Reasons", CyvirenComponentBase.CaptionFor(t, "Reasons"), minWidth: 120);
            AddDataColumn(columns, "WalkIn", CyvirenComponentBase.CaptionFor(t, "WalkIn"), width: "80");
            AddDataColumn(columns, "DivisionName", "Division", minWidth: 120);
            AddDataColumn(columns, "MRN", CyvirenComponentBase.CaptionFor(t, "MRN"), width: "7em");
            AddDataColumn(columns, "PatientPhoneFormatted", "Phone", minWidth: 100);
            AddDataColumn(columns, "PatientAka", CyvirenComponentBase.CaptionFor(t, "PatientAka"), minWidth: 80, visible: false);
            AddDataColumn(columns, "CancellationReasonText", CyvirenComponentBase.CaptionFor(t, "CancellationReasonText"), minWidth: 80, visible: false);
            AddDataColumn(columns, "PatientCellPhoneFormatted", CyvirenComponentBase.CaptionFor(t, "PatientCellPhoneFormatted"), minWidth: 100, visible: false);
            AddDataColumn(columns, "CreateUser", CyvirenComponentBase.CaptionFor(t, "CreateUser"), minWidth: 80, visible: false);
            AddDataColumn(columns, "CreateDate", CyvirenComponentBase.CaptionFor(t, "CreateDate"), minWidth: 80, displayFormat: "MM/dd/yyyy", visible: false);
            AddDataColumn(columns, "DateOfBirth", CyvirenComponentBase.CaptionFor(t, "DateOfBirth"), minWidth: 80, displayFormat: "MM/dd/yyyy", visible: false);
            AddDataColumn(columns, "EndDate", CyvirenComponentBase.CaptionFor(t, "EndDate"), width: "11em", displayFormat: "MM/dd/yyyy hh:mm tt", visible: false);

            // The enum is shown through its description text rather than its member name.
            AddDataColumn(columns, "PrivacyForm", CyvirenComponentBase.CaptionFor(t, "PrivacyForm"), width: "6em", visible: false,
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    cell.OpenElement(0, "div");
                    cell.AddContent(1, EnumHelper.GetEnumDescription(appt.PrivacyForm));
                    cell.CloseElement();
                }));

            AddDataColumn(columns, "AppointmentSeriesName", CyvirenComponentBase.CaptionFor(t, "AppointmentSeriesName"), width: "6em", visible: false);
            AddDataColumn(columns, "SignOffStatusText", CyvirenComponentBase.CaptionFor(t, "SignOffStatusText"), width: "6em", visible: false);
            AddDataColumn(columns, "HasImages", CyvirenComponentBase.CaptionFor(t, "HasImages"), width: "6em");
            // The custom format "0" renders the id as a plain whole number.
            AddDataColumn(columns, "AppointmentId", "Appt ID", width: "6em", displayFormat: "{0:0}");
        }

        /// <summary>
        /// fieldName is captured and sent to UpdateOtherTime as the property to stamp; the caption
        /// doubles as link text, so an unset ExamIn shows an "Exam In" link and a set one shows its
        /// time.
        /// </summary>
        private void AddOtherTimeColumn(RenderTreeBuilder columns, string fieldName, string caption, Func<AppointmentFinderViewModel, DateTime?> getTime)
        {
            AddDataColumn(columns, fieldName, caption, width: "6em", visible: false,
                cellTemplate: CellTemplate((cell, appt) =>
                {
                    if (appt.IsAdminAppt)
                    {
                        return;
                    }

                    var time = getTime(appt);
                    if (time.HasValue)
                    {
                        AddTimeSpan(cell, time.Value);
                        return;
                    }

                    AddNavLink(cell,
                        EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => this.UpdateOtherTime(appt, fieldName))),
                        this.CanEditAppts,
                        caption);
                }));
        }

        /// <summary>
        /// Only non-default parameters are emitted; each keeps its own sequence number, so skipping
        /// one does not shift the others, and Visible is sent only when it is false.
        /// </summary>
        private static void AddDataColumn(RenderTreeBuilder columns, string fieldName, string caption, string width = null, int? minWidth = null,
            string displayFormat = null, bool visible = true, RenderFragment<GridDataColumnCellDisplayTemplateContext> cellTemplate = null)
        {
            columns.OpenComponent<DxGridDataColumn>(0);
            columns.AddComponentParameter(1, "FieldName", fieldName);
            columns.AddComponentParameter(2, "Caption", caption);
            if (width != null)
            {
                columns.AddComponentParameter(3, "Width", width);
            }
            if (minWidth.HasValue)
            {
                columns.AddComponentParameter(4, "MinWidth", minWidth.Value);
            }
            if (displayFormat != null)
            {
                columns.AddComponentParameter(5, "DisplayFormat", displayFormat);
            }
            if (!visible)
            {
                columns.AddComponentParameter(6, "Visible", false);
            }
            if (cellTemplate != null)
            {
                columns.AddAttribute(7, "CellDisplayTemplate", cellTemplate);
            }
            columns.CloseComponent();
        }

        /// <summary>
        /// Wraps a typed renderer as a grid cell template; a row whose DataItem is not an
        /// AppointmentFinderViewModel renders an empty cell.
        /// </summary>
        private static RenderFragment<GridDataColumnCellDisplayTemplateContext> CellTemplate(Action<RenderTreeBuilder, AppointmentFinderViewModel> render)
        {
            return context => cell =>
            {
                if (context.DataItem is AppointmentFinderViewModel appt)
                {
                    render(cell, appt);
                }
            };
        }

        /// <summary>
        /// Shared by the location, check-in, check-out and other-time cells; the caller decides
        /// whether the link is enabled.
        /// </summary>
        private static void AddNavLink(RenderTreeBuilder cell, EventCallback<MouseEventArgs> doClick, bool enabled, string text)
        {
            cell.OpenComponent<CyvirenNavLink>(0);
            cell.AddComponentParameter(1, "DoClick", doClick);
            cell.AddComponentParameter(2, "Enabled", enabled);
            cell.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            cell.CloseComponent();
        }

        /// <summary>
        /// Shows only the time of day, so the date part of the value is dropped.
        /// </summary>
        private static void AddTimeSpan(RenderTreeBuilder cell, DateTime time)
        {
            cell.OpenElement(0, "span");
            cell.AddContent(1, time.ToString("hh:mm tt"));
            cell.CloseElement();
        }

        /// <summary>
        /// Tag colours are loaded before the user lookup; a null IsAdministrator becomes false. No
        /// search starts here, so the list stays empty until LoadData or Search runs.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await this.TagColorSvc.Init();
            await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var userResult = await this.CurrUserRepo.GetFullModel();
                    this.currUserIsAdmin = userResult.Result.IsAdministrator.GetValueOrDefault();
                });
        }

        protected override int? GetUniqueId(AppointmentFinderViewModel item)
        {
            return item?.AppointmentId;
        }

        /// <summary>
        /// Repeats the search with the stored args; before any Search, the repo receives null args.
        /// </summary>
        public async override Task LoadData()
        {
            await this.Search(this.CurrentSearchArgs);
        }

        /// <summary>
        /// Setting SelectedId first marks the row whose menu is opening; patient and admin
        /// appointments each open their own menu, anchored at the button id.
        /// </summary>
        async Task ShowActionsMenu(MouseEventArgs e, AppointmentFinderViewModel appt, string id)
        {
            if (!appt.AppointmentId.HasValue)
            {
                return;
            }

            this.SelectedId = appt.AppointmentId;
            if (appt.IsPatAppt)
            {
                await patApptMenu.Open(id, appt.AppointmentId.Value, null, true);
            }
            if (appt.IsAdminAppt)
            {
                await adminApptMenu.Open(id, null, appt.AppointmentId.Value, true, null);
            }
        }

        /// <summary>
        /// The selection is cleared and the new appointment's id set before the reload, so that id
        /// is the wanted selection when the results arrive.
        /// </summary>
        public async Task AfterAdd(int id)
        {
            await this.SetSelectedDataItem(null);
            this.SelectedId = id;
            await this.Search(this.CurrentSearchArgs);
        }

        /// <summary>
        /// The deleted row is found by id and removed through the base class, which also adjusts
        /// the selection, without a new search.
        /// </summary>
        public async Task AfterDelete(int id)
        {
            var appt = this.Items.Find(x => x.AppointmentId.Value == id);
            await this.UpdateItemsAndSelectionAfterDelete(appt);
        }

        private bool ShouldShowCheckInLink(AppointmentFinderViewModel appt)
        {
            return !appt.CheckIn.HasValue && appt.Status == AppointmentStatus.Active && !appt.IsAdminAppt;
        }

        /// <summary>
        /// propertyName is a field name such as "ExamIn", passed through to the service; only a
        /// saved update triggers a reload of the row.
        /// </summary>
        public async Task UpdateOtherTime(AppointmentFinderViewModel appt, string propertyName)
        {
            if (!appt.AppointmentId.HasValue)
            {
                return;
            }

            var saved = await this.ApptSvc.UpdateOtherTime(appt.AppointmentId.Value, propertyName);

            if (saved)
            {
                await this.RefreshAppt(appt);
            }
        }

        /// <summary>
        /// The current tag and location are passed in; when the result is not null the row is
        /// re-read from the server, because either value may have changed.
        /// </summary>
        private async Task OpenApptTagDlg(AppointmentFinderViewModel appt)
        {
            var result = await this.ApptSvc.ChangeApptTagAndLocation(appt.AppointmentId.Value, appt.AppointmentTagId, appt.LocationId);
            if (result != null)
            {
                await this.RefreshAppt(appt);
                this.MsgSvc.ShowSuccess("Tag Updated.", "Success");
            }
        }

        /// <summary>
        /// Unlike the other actions, the row is patched locally from the returned location instead
        /// of being re-read.
        /// </summary>
        private async Task OpenLocationDlg(AppointmentFinderViewModel appt)
        {
            var newLocation = await this.ApptSvc.ChangeLocation(appt.AppointmentId.Value);
            if (newLocation != null)
            {
                appt.LocationId = newLocation.Id;
                appt.LocationName = newLocation.Description;
                this.MsgSvc.ShowSuccess("Location Updated.", "Success");
            }
        }

        private async Task DoCheckIn(AppointmentFinderViewModel appt)
        {
            if (!appt.AppointmentId.HasValue)
            {
                return;
            }

            // Check-in runs the past check-in and out-time rules. A null result means nothing was checked in.
            var checkedIn = await this.ApptSvc.CheckInAppointment(appt.AppointmentId.Value, true, true);
            if (checkedIn == null)
            {
                return;
            }

            await this.RefreshAppt(appt);
            this.MsgSvc.ShowSuccess("Appointment Checked In.", "Success");
        }

        /// <summary>
        /// Updates the existing row object in place; on failure the row keeps its old values.
        /// Callbacks built with EventCallback.Factory.Create(this, …) re-render this component
        /// after the handler, so the change shows without a search.
        /// </summary>
        private async Task RefreshAppt(AppointmentFinderViewModel appt)
        {
            var apptResult = await this.ApptFinderRepo.Get(appt.AppointmentId.Value);
            if (apptResult.Success)
            {
                appt.Update(apptResult.Result);
            }
        }

        /// <summary>
        /// The service reports a bool; on false nothing changes and no message shows.
        /// </summary>
        private async Task DoCheckOut(AppointmentFinderViewModel appt)
        {
            if (!appt.AppointmentId.HasValue)
            {
                return;
            }

            var checkedOut = await this.ApptSvc.CheckOutAppointment(appt.AppointmentId.Value);
            if (!checkedOut)
            {
                return;
            }

            await this.RefreshAppt(appt);
            this.MsgSvc.ShowSuccess("Appointment Checked Out.", "Success");
        }

        /// <summary>
        /// The args are stored before the fetch, so the pager and refresh callbacks reuse them. The
        /// finally block clears searching even when the fetch throws.
        /// </summary>
        public async Task Search(AppointmentFinderViewSearchArgsModel searchArgs)
        {
            this.CurrentSearchArgs = searchArgs;
            this.searching = true;
            try
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var prefResult = await this.PrefRepo.GetMany(new[] {
                        PrefName.EncounterView,
                        PrefName.PatientWorkplaceView,
                        PrefName.AppointmentAdd,
                        PrefName.AppointmentEdit
                    });
                    prefs = prefResult.Result;

                    var apptsResult = await this.ApptFinderRepo.Get(searchArgs);
                    // The return leaves only the lambda; on failure Items and searched keep their
                    // previous values.
                    if (!apptsResult.Success)
                    {
                        return;
                    }

                    await SetItems(apptsResult.Result);
                    this.searched = true;
                });
            }
            finally
            { this.searching = false; }
            // The parent's re-render passes no changed parameter, so the list renders its result itself.
            StateHasChanged();
        }

        /// <summary>
        /// Any one condition disables the link; for example, a restricted patient with CanAccess
        /// false is disabled even when both view prefs allow access.
        /// </summary>
        private bool DisableGotoEncounter(AppointmentFinderViewModel appt)
        {
            return !this.prefs.GetAccessPref(PrefName.EncounterView)
                || !appt.CanGotoEncounter
                || !this.prefs.GetAccessPref(PrefName.PatientWorkplaceView)
                || (appt.PatientRestricted && !appt.CanAccess);

        }

        /// <summary>
        /// Goes to the appointment's latest encounter, if there is one; a Ctrl-click opens it
        /// through OpenInTab and a plain click navigates in place.
        /// </summary>
        private async Task GotoEncounter(AppointmentFinderViewModel appt, MouseEventArgs args)
        {
            if (appt?.AppointmentId == null) { return; }

            int? latestEncounterId = (await this.EncRepo.GetLatestEncounterId(appt.AppointmentId.Value)).Result?.Value;
            if (!latestEncounterId.HasValue) { return; }

            var url = UrlMgr.PatientWP.Encounters.View(appt.PatientId.Value, encounterId: latestEncounterId.Value);
            if (args.CtrlKey)
            {
                await OpenInTab(url);
                return;
            }

            this.NavMgr.NavigateTo(url);
        }

        /// <summary>
        /// Reads row values by field name through the grid; the not-checked-in colour wins over the
        /// admin colour when both flags are set.
        /// </summary>
        private void Decorate(GridCustomizeElementEventArgs e)
        {
            if (e?.Grid == null || !(this.Items?.Count > 0))
            {
                return;
            }

            if ((bool?)e.Grid.GetRowValue(e.VisibleIndex, "ShouldUseNotCheckedInColor") == true)
            {
                e.Style = "color:" + (string)e.Grid.GetRowValue(e.VisibleIndex, "NotCheckedInColor");
            }
            else if ((bool?)e.Grid.GetRowValue(e.VisibleIndex, "IsAdminAppt") == true)
            {
                e.Style = "color:" + (string)e.Grid.GetRowValue(e.VisibleIndex, "AdminColor");
            }

            var tagId = (int?)e.Grid.GetRowValue(e.VisibleIndex, "AppointmentTagId");
            // The tag column is found by its caption, which comes from the same CaptionFor lookup
            // used when the column was built.
            if (!tagId.HasValue || e.Column == null || e.Column.Caption != CyvirenComponentBase.CaptionFor(t, "AppointmentTagName"))
            {
                return;
            }

            // This replaces the text colour set above for the tag cell, so that cell shows only
            // the tag background style.
            e.Style = this.TagColorSvc.GetBackgroundStyle(tagId);
        }

        /// <summary>
        /// The tag link's text colour comes from the tag colour service, to match the background
        /// that Decorate applies.
        /// </summary>
        private string GetTagTextStyle(AppointmentFinderViewModel appt)
        {
            return this.TagColorSvc.GetForegroundStyle(appt.AppointmentTagId);
        }

        /// <summary>
        /// Changes Page on the shared args in place; for example, Next on page 2 sets 3. The page
        /// is recorded in the state service, and the selection is cleared in both the base class
        /// and the grid before the new page loads.
        /// </summary>
        async Task PagerClick(Pager.PagerClickDirection direction)
        {
            if (this.CurrentSearchArgs == null)
            {
                return;
            }

            if (direction == Pager.PagerClickDirection.Next)
            {
                this.CurrentSearchArgs.Page = this.CurrentSearchArgs.Page + 1;
            }
            else
            {
                this.CurrentSearchArgs.Page = this.CurrentSearchArgs.Page - 1;
            }

            this.StateSvc.AppointmentListState.CurrentPage = this.CurrentSearchArgs.Page;

            await SetSelectedDataItem(null);
            this.GridRef.ClearSelection();
            await this.Search(this.CurrentSearchArgs);
        }

        /// <summary>
        /// Shows the note's HTML in a small OK dialog.
        /// </summary>
        private async Task ShowNote(string note)
        {
            await this.DlgSvc.ShowOkDlg(note, "Note", true, ModalDlgSizes.Small);
        }
    }
}
