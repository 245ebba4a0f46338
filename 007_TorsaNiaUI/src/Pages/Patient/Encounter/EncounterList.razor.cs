/*
 * Shows one patient's encounters in a DevExpress grid, with row actions to edit, delete, check out
 * or set exam out, and date links that open or pick an encounter. OnInitializedAsync first loads
 * the rows through LoadData, then fetches the permission prefs, subscribes LoadData to
 * TaskSvc.TaskProcessed and only then clears the loading flag. Until that flag clears,
 * BuildRenderTree draws nothing. BuildRenderTree nests the grid from RenderGrid inside a
 * GridConfigControl, and RenderColumns attaches cell templates that call back into the action
 * methods. Editing, check-out and exam-out reload the list through LoadData after a successful
 * result, and Dispose removes the TaskProcessed handler.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;
using System.Linq;

namespace TorsaNia.UI.Pages.Patient.Encounter
{
    /// <summary>
    /// Grid component bound to EncounterFinderViewModel rows; the base class keys selection by the
    /// value GetUniqueId returns.
    /// </summary>
    public class EncounterList : PhsSelectableGridBase<EncounterFinderViewModel>, IDisposable
    {
        #region Injects
        [Inject]
        private TaskSvc TaskSvc { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private AppointmentSvc ApptSvc { get; set; }

        [Inject]
        private LayoutConfigSvc GridConfigSvc { get; set; }

        [Inject]
        private IEncounterRepo EncounterRepo { get; set; }

        [Inject]
        private PatientWorkPlaceStateSvc StateSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IEncounterFinderViewRepo EncounterFinderViewRepo { get; set; }

        [Inject]
        private NavigationManager NavManager { get; set; }
        #endregion

        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public bool HideActions { get; set; }

        [Parameter]
        public bool AllowClickToSelect { get; set; }

        [Parameter]
        public bool DisableEncounterLink { get; set; }

        [Parameter]
        public List<int?> IdsToExclude { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; } = false;

        [Parameter]
        public EventCallback<EncounterFinderViewModel> OnEncounterClick { get; set; }

        /// <summary>
        /// Starts true so nothing renders before OnInitializedAsync has set Prefs; the render paths
        /// read Prefs without a null check.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Filled once in OnInitializedAsync from the cached pref repo and read by the render paths
        /// to enable links and choose the empty-list message.
        /// </summary>
        private PrefDictionary Prefs { get; set; }

        /// <summary>
        /// Twelve-hour clock with a zero-padded hour (01–12) and an AM/PM designator; also used as
        /// the display format of the LastAddendumDate column.
        /// </summary>
        private const string EncounterDateFormat = "MM/dd/yyyy hh:mm tt";
        private const string TimeFormat = "hh:mm tt";

        /// <summary>
        /// A null row yields null; otherwise the nullable EncounterId is the row's identity.
        /// </summary>
        protected override int? GetUniqueId(EncounterFinderViewModel item) => item?.EncounterId;

        #region Rendering
        /// <summary>
        /// Renders the grid only when Items holds at least one row; an empty or unset Items,
        /// including after a failed fetch in LoadData, falls through to an alert.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (loading)
                return;

            if (Items?.Any() == true)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "grid");
                builder.OpenComponent<GridConfigControl>(3);
                // These lambdas read GridRef when they are invoked rather than when they are
                // built, because GridRef is set only once the grid's reference capture has run.
                builder.AddComponentParameter(4, "ShowColumnChooser", new Action(() => GridRef.ShowColumnChooser()));
                builder.AddComponentParameter(5, "PrefName", PrefName.PatientEncounterListLayoutPA);
                builder.AddComponentParameter(6, "PageSize", PageSize);
                builder.AddComponentParameter(7, "PageIndex", GridPageIndex);
                builder.AddComponentParameter(8, "HideCommandColumn", HideActions);
                builder.AddComponentParameter(9, "GetGridLayout", new Func<GridPersistentLayout>(() => GridRef?.SaveLayout()));
                builder.AddComponentParameter(10, "LoadGridLayout",
                    EventCallback.Factory.Create<GridPersistentLayout>(this, (GridPersistentLayout l) => GridRef?.LoadLayout(l)));
                // The grid is passed as the config control's child content, so the config control
                // wraps it in the markup.
                builder.AddAttribute(11, "ChildContent", (RenderFragment)RenderGrid);
                builder.CloseComponent();
                builder.CloseElement();
                return;
            }

            // If the EncounterView pref is false, the list is assumed empty for lack of
            // permission; otherwise it simply has no rows.
            var message = !Prefs.GetBoolPref(PrefName.EncounterView)
                ? "You don't have permission to view Patient Encounters"
                : "No Encounters";

            // These sequence numbers start at 183, past all of those used by the grid, its columns
            // and the cell templates.
            builder.OpenElement(183, "div");
            builder.OpenComponent<PhsAlert>(185);
            builder.AddComponentParameter(186, "CssClass", "mt-1");
            builder.AddComponentParameter(187, "Message", message);
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void RenderGrid(RenderTreeBuilder builder)
        {
            // Builds the DxGrid itself, keyed on EncounterId, with paging and single-row selection
            // routed back through this component's handlers.
            builder.OpenComponent<DxGrid>(12);
            builder.AddComponentParameter(13, "Data", Items);
            builder.AddComponentParameter(14, "KeyFieldName", "EncounterId");
            // Column resizing, like sorting further down, is turned on only while the grid config
            // service is in config mode.
            builder.AddComponentParameter(15, "ColumnResizeMode",
                GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddComponentParameter(16, "CssClass", "mt-1");
            builder.AddComponentParameter(17, "TextWrapEnabled", false);
            builder.AddComponentParameter(18, "PagerVisible", true);
            builder.AddComponentParameter(19, "PageSize", PageSize);
            builder.AddComponentParameter(20, "PageIndex", GridPageIndex);
            // Page changes go through PageIndexChanged so that read-only lists keep their
            // selection.
            builder.AddComponentParameter(21, "PageIndexChanged", EventCallback.Factory.Create<int>(this, PageIndexChanged));
            builder.AddComponentParameter(22, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(23, "SelectedDataItemChanged",
                EventCallback.Factory.Create<object>(this, (object v) => SetSelectedDataItem(v)));
            builder.AddComponentParameter(24, "AllowSort", GridConfigSvc.IsConfigMode);
            // In read-only mode rows cannot be selected by click, and PageIndexChanged leaves the
            // selection alone.
            builder.AddComponentParameter(25, "AllowSelectRowByClick", !ReadOnly);
            builder.AddAttribute(26, "Columns", (RenderFragment)RenderColumns);
            // Stores the live DxGrid instance so that the column chooser and the layout save and
            // load callbacks can reach it.
            builder.AddComponentReferenceCapture(182, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Declares the grid columns. Most captions come from CaptionFor, which receives the model
        /// type and a property name. Columns with Visible set to false start hidden.
        /// </summary>
        private void RenderColumns(RenderTreeBuilder builder)
        {
            // Taken once and passed to every CaptionFor call below.
            var t = typeof(EncounterFinderViewModel);

            // The actions column follows HideActions and is kept out of the column chooser, so it
            // cannot be shown when actions are hidden.
            builder.OpenComponent<DxGridCommandColumn>(27);
            builder.AddComponentParameter(28, "Caption", "Actions");
            builder.AddComponentParameter(29, "Width", "10em");
            builder.AddComponentParameter(30, "ShowInColumnChooser", false);
            builder.AddComponentParameter(31, "Visible", !HideActions);
            builder.AddComponentParameter(32, "NewButtonVisible", false);
            builder.AddAttribute(33, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context
                => b => RenderActions(b, context.DataItem as EncounterFinderViewModel)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(51);
            builder.AddComponentParameter(52, "FieldName", "EncounterDate");
            builder.AddComponentParameter(53, "MinWidth", 150);
            // The default sort is encounter date, descending, so the newest encounter is listed
            // first.
            builder.AddComponentParameter(54, "SortIndex", 0);
            builder.AddComponentParameter(55, "SortOrder", GridColumnSortOrder.Descending);
            // The date cell is drawn by RenderEncounterDate, which makes it a navigation link, a
            // select link or plain text.
            builder.AddAttribute(56, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c
                => b => RenderEncounterDate(b, c.DataItem as EncounterFinderViewModel)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(69);
            builder.AddComponentParameter(70, "FieldName", "EncounterTypeText");
            builder.AddComponentParameter(71, "Caption", CaptionFor(t, "EncounterType"));
            builder.AddComponentParameter(72, "MinWidth", 130);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(74);
            builder.AddComponentParameter(75, "FieldName", "ProviderName");
            builder.AddComponentParameter(76, "Caption", CaptionFor(t, "ProviderName"));
            builder.AddComponentParameter(77, "MinWidth", 130);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(79);
            builder.AddComponentParameter(80, "FieldName", "DivisionName");
            builder.AddComponentParameter(81, "Caption", CaptionFor(t, "DivisionName"));
            builder.AddComponentParameter(82, "MinWidth", 100);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(84);
            builder.AddComponentParameter(85, "FieldName", "ReasonForEncounter");
            // This caption is a fixed string rather than one produced by CaptionFor.
            builder.AddComponentParameter(86, "Caption", "Reason for Encounter");
            builder.AddComponentParameter(87, "MinWidth", 150);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(89);
            builder.AddComponentParameter(90, "FieldName", "SignOffStatus");
            builder.AddComponentParameter(91, "Caption", CaptionFor(t, "SignOffStatus"));
            builder.AddComponentParameter(92, "MinWidth", 130);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(94);
            builder.AddComponentParameter(95, "FieldName", "Active");
            builder.AddComponentParameter(96, "Width", "80");
            builder.AddComponentParameter(97, "Caption", CaptionFor(t, "Active"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(99);
            builder.AddComponentParameter(100, "FieldName", "Note");
            builder.AddComponentParameter(101, "Caption", CaptionFor(t, "Note"));
            builder.AddComponentParameter(102, "MinWidth", 100);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(104);
            builder.AddComponentParameter(105, "FieldName", "EncounterId");
            builder.AddComponentParameter(106, "Caption", "Encounter ID");
            builder.AddComponentParameter(107, "Width", "7em");
            // The "{0}" format shows the ID in its plain string form, so 12345 appears as 12345.
            builder.AddComponentParameter(108, "DisplayFormat", "{0}");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(110);
            builder.AddComponentParameter(111, "FieldName", "ApptStatus");
            builder.AddComponentParameter(112, "Caption", CaptionFor(t, "ApptStatus"));
            builder.AddComponentParameter(113, "Width", "7em");
            builder.AddComponentParameter(114, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(116);
            builder.AddComponentParameter(117, "FieldName", "ApptType");
            builder.AddComponentParameter(118, "Caption", CaptionFor(t, "ApptType"));
            builder.AddComponentParameter(119, "Width", "7em");
            builder.AddComponentParameter(120, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(122);
            builder.AddComponentParameter(123, "FieldName", "CheckOut");
            builder.AddComponentParameter(124, "Caption", CaptionFor(t, "CheckOut"));
            builder.AddComponentParameter(125, "Width", "7em");
            builder.AddComponentParameter(126, "Visible", false);
            // While the row has no check-out time, the cell holds a Check Out link instead of a
            // time.
            builder.AddAttribute(127, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context
                => b => RenderCheckOut(b, context.DataItem as EncounterFinderViewModel)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(137);
            builder.AddComponentParameter(138, "FieldName", "EncounterTag");
            builder.AddComponentParameter(139, "Caption", CaptionFor(t, "EncounterTag"));
            builder.AddComponentParameter(140, "Width", "7em");
            builder.AddComponentParameter(141, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(143);
            builder.AddComponentParameter(144, "FieldName", "ExamOut");
            builder.AddComponentParameter(145, "Caption", CaptionFor(t, "ExamOut"));
            builder.AddComponentParameter(146, "Width", "7em");
            builder.AddComponentParameter(147, "Visible", false);
            // Same pattern as CheckOut: a time when ExamOut is set, otherwise an Exam Out link.
            builder.AddAttribute(148, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context
                => b => RenderExamOut(b, context.DataItem as EncounterFinderViewModel)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(158);
            builder.AddComponentParameter(159, "FieldName", "LastAddendumDate");
            builder.AddComponentParameter(160, "Caption", CaptionFor(t, "LastAddendumDate"));
            builder.AddComponentParameter(161, "Width", "7em");
            // Shares the encounter date format, so the time of day is shown as well.
            builder.AddComponentParameter(162, "DisplayFormat", EncounterDateFormat);
            builder.AddComponentParameter(163, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(165);
            builder.AddComponentParameter(166, "FieldName", "ProviderOfRecord");
            builder.AddComponentParameter(167, "Caption", CaptionFor(t, "ProviderOfRecord"));
            builder.AddComponentParameter(168, "Width", "7em");
            builder.AddComponentParameter(169, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(171);
            builder.AddComponentParameter(172, "FieldName", "PublishedToPortal");
            builder.AddComponentParameter(173, "Caption", CaptionFor(t, "PublishedToPortal"));
            builder.AddComponentParameter(174, "Width", "7em");
            builder.AddComponentParameter(175, "Visible", false);
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(177);
            builder.AddComponentParameter(178, "FieldName", "Template");
            builder.AddComponentParameter(179, "Caption", CaptionFor(t, "Template"));
            builder.AddComponentParameter(180, "Width", "7em");
            builder.AddComponentParameter(181, "Visible", false);
            builder.CloseComponent();
        }

        /// <summary>
        /// Edit/View is enabled by the EncounterView access pref and Delete by the EncounterDelete
        /// access pref. Each link captures its own row model.
        /// </summary>
        private void RenderActions(RenderTreeBuilder builder, EncounterFinderViewModel model)
        {
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "d-flex justify-content-around");

            builder.OpenComponent<PhsNavLink>(37);
            builder.AddComponentParameter(38, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditEncounter(model)));
            builder.AddComponentParameter(39, "Enabled", Prefs.GetAccessPref(PrefName.EncounterView));
            builder.AddComponentParameter(40, "class", "me-1");
            builder.AddAttribute(41, "ChildContent", (RenderFragment)(b => b.AddContent(42, "Edit/View")));
            builder.CloseComponent();

            builder.OpenComponent<PhsNavLink>(44);
            builder.AddComponentParameter(45, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteEncounter(model)));
            builder.AddComponentParameter(46, "Enabled", Prefs.GetAccessPref(PrefName.EncounterDelete));
            builder.AddComponentParameter(47, "class", "ms-1");
            builder.AddAttribute(48, "ChildContent", (RenderFragment)(b => b.AddContent(49, "Delete")));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Three outcomes. When DisableEncounterLink is false, the date links to the encounter
        /// page. When it is true and AllowClickToSelect is also true, clicking raises
        /// OnEncounterClick. Otherwise the date is plain text. A null row or null date gives null
        /// text, so the cell is empty.
        /// </summary>
        private void RenderEncounterDate(RenderTreeBuilder builder, EncounterFinderViewModel enc)
        {
            var dateText = enc?.EncounterDate?.ToString(EncounterDateFormat);

            if (DisableEncounterLink)
            {
                if (AllowClickToSelect)
                {
                    builder.OpenComponent<PhsNavLink>(57);
                    // The parent receives the clicked row through OnEncounterClick; this component
                    // does not change its own selection here.
                    builder.AddComponentParameter(58, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnEncounterClick.InvokeAsync(enc)));
                    builder.AddAttribute(59, "ChildContent", (RenderFragment)(b => b.AddContent(60, dateText)));
                    builder.CloseComponent();
                    return;
                }

                builder.OpenElement(61, "div");
                builder.AddContent(63, dateText);
                builder.CloseElement();
                return;
            }

            builder.OpenComponent<PhsNavLink>(64);
            // The mouse arguments are passed on so that DoNavigate can check for the Ctrl key.
            builder.AddComponentParameter(65, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs args) => DoNavigate(enc, args)));
            builder.AddAttribute(66, "ChildContent", (RenderFragment)(b => b.AddContent(67, dateText)));
            builder.CloseComponent();
        }

        /// <summary>
        /// A null row renders nothing. A recorded check-out shows only its time. Otherwise a Check
        /// Out link appears.
        /// </summary>
        private void RenderCheckOut(RenderTreeBuilder builder, EncounterFinderViewModel mod)
        {
            if (mod == null)
                return;

            if (mod.CheckOut.HasValue)
            {
                builder.OpenElement(128, "span");
                builder.AddContent(130, mod.CheckOut.Value.ToString(TimeFormat));
                builder.CloseElement();
                return;
            }

            builder.OpenComponent<PhsNavLink>(131);
            builder.AddComponentParameter(132, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoCheckOut(mod)));
            // The link is enabled only when actions are shown, the encounter has an appointment
            // and the user holds the AppointmentEdit pref, because DoCheckOut acts on the
            // appointment ID.
            builder.AddComponentParameter(133, "Enabled", !HideActions && mod.ApptId.HasValue && Prefs.GetBoolPref(PrefName.AppointmentEdit));
            builder.AddAttribute(134, "ChildContent", (RenderFragment)(b => b.AddContent(135, "Check Out")));
            builder.CloseComponent();
        }

        /// <summary>
        /// Mirrors RenderCheckOut for the exam-out time, with the same enabling rule for the link.
        /// </summary>
        private void RenderExamOut(RenderTreeBuilder builder, EncounterFinderViewModel mod)
        {
            if (mod == null)
                return;

            if (mod.ExamOut.HasValue)
            {
                builder.OpenElement(149, "span");
                builder.AddContent(151, mod.ExamOut.Value.ToString(TimeFormat));
                builder.CloseElement();
                return;
            }

            builder.OpenComponent<PhsNavLink>(152);
            builder.AddComponentParameter(153, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoExamOut(mod)));
            builder.AddComponentParameter(154, "Enabled", !HideActions && mod.ApptId.HasValue && Prefs.GetBoolPref(PrefName.AppointmentEdit));
            builder.AddAttribute(155, "ChildContent", (RenderFragment)(b => b.AddContent(156, "Exam Out")));
            builder.CloseComponent();
        }
        #endregion

        /// <summary>
        /// The order matters: the rows load first, Prefs is assigned next, and loading is cleared
        /// last. This way no render reads a null Prefs, and the StateHasChanged inside LoadData
        /// draws nothing until everything is ready.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                await LoadData();
                // These four prefs are the only ones the render paths and actions look up through
                // Prefs.
                Prefs = (await PrefRepo.GetMany([PrefName.EncounterEdit
                    , PrefName.EncounterView
                    , PrefName.EncounterDelete
                    , PrefName.AppointmentEdit])).Result;
                // From now on, every processed task reloads the list; Dispose removes this
                // handler.
                TaskSvc.TaskProcessed += LoadData;
                loading = false;
            });
        }

        /// <summary>
        /// Loads the encounter list data
        /// </summary>
        public override async Task LoadData()
        {
            // Fetches all encounters for PatientId, removes any excluded IDs and hands the rows to
            // the base class through SetItems.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var args = new EncounterFinderViewSearchArgsModel
                {
                    PatientId = PatientId
                };

                var results = await EncounterFinderViewRepo.Get(args);

                // On a failed fetch, SetItems is not called, so the rows set previously stay in
                // place.
                if (!results.Success)
                    return;

                // IDs are compared as nullable ints. For example, with IdsToExclude holding 5 and
                // a fetch returning encounters 4, 5 and 6, only 4 and 6 remain.
                if (IdsToExclude?.Any() == true)
                    results.Result.RemoveAll(x => IdsToExclude.Contains(x.EncounterId));

                await SetItems(results.Result);
            });

            // Runs even when the fetch failed, so the component still re-renders once processing
            // ends.
            StateHasChanged();
        }

        /// <summary>
        /// Changing page also clears the current selection; a read-only list only changes page.
        /// </summary>
        private async Task PageIndexChanged(int index)
        {
            if (ReadOnly)
            {
                await SetPageIndex(index);
                return;
            }

            await SetPageIndexAndClearSelection(index);
        }

        /// <summary>
        /// Reloads the full encounter by ID and opens it in the editor dialog in editing mode. A
        /// row without an ID does nothing.
        /// </summary>
        private async Task EditEncounter(EncounterFinderViewModel model)
        {
            if (model?.EncounterId != null)
            {
                var selectedEnc = (await EncounterRepo.Get(model.EncounterId.Value));

                var parameters = new Dictionary<string, object>() { { "Encounter", selectedEnc.Result }, { "IsEditing", true } };
                var dlgResult = await DlgSvc.ShowDlg<EncounterEditorDlg, RepoServiceResult<EncounterModel>>("Encounter Editor", parameters, ModalDlgSizes.Small);

                // A null dialog result, or one that is not successful, leaves the list as it is;
                // only a success triggers a reload.
                if (dlgResult?.Success ?? false)
                    await LoadData();
            }
        }

        /// <summary>
        /// Hands the repo's Delete method, the encounter ID and the confirmation text to the base
        /// class's ProcessDelete.
        /// </summary>
        private async Task DeleteEncounter(EncounterFinderViewModel model)
        {
            await ProcessDelete(EncounterRepo.Delete, model.EncounterId.Value
                , "Are you sure you want to delete this Encounter?");
        }

        /// <summary>
        /// Checks out the linked appointment. A row without an appointment, or a check-out that
        /// fails, returns without a reload or a message.
        /// </summary>
        private async Task DoCheckOut(EncounterFinderViewModel enc)
        {
            if (!enc.ApptId.HasValue) return;

            var success = await ApptSvc.CheckOutAppointment(enc.ApptId.Value);

            if (!success) return;

            // The reload comes before the message, so the row shows its new check-out time when
            // the success toast appears.
            await LoadData();
            MsgSvc.ShowSuccess("Appointment Checked Out.", "Success");
        }

        public async Task DoExamOut(EncounterFinderViewModel enc)
        {
            if (!enc.ApptId.HasValue) return;

            // The string names which appointment time field the service should set.
            var success = await ApptSvc.UpdateOtherTime(enc.ApptId.Value, "ExamOut");

            if (!success) return;

            await LoadData();
            MsgSvc.ShowSuccess("Appointment Exam Out Set.", "Success");
        }

        /// <summary>
        /// Selects the row first so that the selection holds after returning to the list, then
        /// builds the encounter view URL for this patient.
        /// </summary>
        public async Task DoNavigate(EncounterFinderViewModel enc, MouseEventArgs args)
        {
            await SetSelectedDataItem(enc);
            var url = UrlMgr.PatientWP.Encounters.View(PatientId, enc?.EncounterId);
            // A Ctrl-click opens the encounter in another tab through OpenInTab; a plain click
            // navigates in the current tab.
            if (args.CtrlKey)
                await OpenInTab(url);
            else
                NavManager.NavigateTo(url);
        }

        /// <summary>
        /// Unsubscribing stops TaskSvc from calling LoadData on this component after it has been
        /// disposed, and lets the component be collected.
        /// </summary>
        public void Dispose()
            => TaskSvc.TaskProcessed -= LoadData;
    }
}
