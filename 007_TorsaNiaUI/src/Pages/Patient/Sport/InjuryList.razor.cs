/*
 * Shows a patient's sports injuries in a DevExpress grid, optionally narrowed to one injury event.
 * On initialization the component loads entity preferences once and then calls LoadData. LoadData
 * reads the current user's admin flag, searches the injury finder view, stores the rows in Items,
 * passes them to the base class through SetItems and then raises InjuriesLoaded. In finder context
 * the actions column is hidden and the sport name becomes a link that raises InjurySelected.
 * Otherwise each row's menu can open, delete or audit its injury.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.SportsMedicine;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport;

public class InjuryList : TorsaNia.UI.Code.BaseComponent.CyvirenSelectableGridBase<
    TorsaNia.UI.Code.Data.Patient.PatientInjuryFinderViewModel>
{
    /// <summary>
    /// Refreshed on every LoadData from the current user's full model. A null IsAdministrator
    /// counts as false. Together with prefs.CanAudit, it decides whether the Audit menu item is
    /// enabled.
    /// </summary>
    private bool currUserIsAdmin;
    /// <summary>
    /// Loaded once in OnInitializedAsync and null until then. BuildRenderTree draws no grid while
    /// it is null, which lets ActionsCell read CanDelete and CanAudit without a null check.
    /// </summary>
    private EntityPrefDictionary prefs;
    /// <summary>
    /// Starts true so the empty-state alert does not flash before the first load finishes. LoadData
    /// sets it true for the duration of each reload.
    /// </summary>
    private bool loading = true;

    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int? PatientInjuryEventId { get; set; }

    [Parameter]
    public bool IsFinderContext { get; set; }

    /// <summary>
    /// Combined with IsFinderContext when the search arguments are built, so finder context always
    /// asks for rows that have a patient injury, whatever this value is.
    /// </summary>
    [Parameter]
    public bool MustHavePatientInjury { get; set; }

    [Parameter]
    public EventCallback<PatientInjuryFinderViewModel> InjurySelected { get; set; }

    [Parameter]
    public EventCallback InjuriesLoaded { get; set; }

    [Inject]
    private SportsInjuryHelperSvc HelperSvc { get; set; }

    [Inject]
    private ICurrentUserRepo CurrUserRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private IAuditSvc AuditSvc { get; set; }

    [Inject]
    private IPatientInjuryEventRepo InjuryEventRepo { get; set; }

    [Inject]
    private IPatientInjuryRepo InjuryRepo { get; set; }

    [Inject]
    private IPatientInjuryFinderViewRepo InjuryViewRepo { get; set; }

    /// <summary>
    /// True only after a load has returned at least one row. An empty or not-yet-loaded list gives
    /// false.
    /// </summary>
    public bool HasInjuries => Items != null && Items.Any();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The grid needs both preferences and at least one row. An empty list falls through to the
        // alert branch below, and so does a null list.
        if (prefs != null && Items?.Count > 0)
        {
            // CaptionFor takes this type with a property name to produce each column heading, so
            // renaming a model property means updating the matching string here.
            Type t = typeof(PatientInjuryFinderViewModel);

            // The sequence numbers in these builders are fixed literals that Blazor's diffing uses
            // to match frames between renders. Each one must stay unique and must not be computed
            // at runtime.
            RenderFragment columns = cols =>
            {
                cols.OpenComponent<DxGridCommandColumn>(12);
                cols.AddComponentParameter(13, "NewButtonVisible", false);
                cols.AddComponentParameter(14, "Caption", "Actions");
                cols.AddComponentParameter(15, "Width", "90px");
                // Hidden in finder context, where the list is used only for picking an injury and
                // the row menus are not offered.
                cols.AddComponentParameter(16, "Visible", !IsFinderContext);
                cols.AddComponentParameter(17, "CellDisplayTemplate", new RenderFragment<GridCommandColumnCellDisplayTemplateContext>(ActionsCell));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(42);
                cols.AddComponentParameter(43, "Width", "120");
                cols.AddComponentParameter(44, "FieldName", "InjuryDate");
                cols.AddComponentParameter(45, "Caption", CyvirenComponentBase.CaptionFor(t, "InjuryDate"));
                // The fixed default order is injury date newest first, then body part, then injury
                // name, both ascending. AllowSort is false on the grid, so users cannot change it.
                cols.AddComponentParameter(46, "SortIndex", 0);
                cols.AddComponentParameter(47, "SortOrder", GridColumnSortOrder.Descending);
                cols.AddComponentParameter(48, "DisplayFormat", "MM/dd/yyyy");
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(50);
                cols.AddComponentParameter(51, "MinWidth", 120);
                cols.AddComponentParameter(52, "FieldName", "SportName");
                cols.AddComponentParameter(53, "Caption", CyvirenComponentBase.CaptionFor(t, "SportName"));
                cols.AddComponentParameter(54, "CellDisplayTemplate", new RenderFragment<GridDataColumnCellDisplayTemplateContext>(SportNameCell));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(62);
                cols.AddComponentParameter(63, "MinWidth", 120);
                cols.AddComponentParameter(64, "FieldName", "BodyPart");
                cols.AddComponentParameter(65, "Caption", CyvirenComponentBase.CaptionFor(t, "BodyPart"));
                cols.AddComponentParameter(66, "SortIndex", 1);
                cols.AddComponentParameter(67, "SortOrder", GridColumnSortOrder.Ascending);
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(69);
                cols.AddComponentParameter(70, "MinWidth", 200);
                cols.AddComponentParameter(71, "FieldName", "InjuryName");
                cols.AddComponentParameter(72, "Caption", CyvirenComponentBase.CaptionFor(t, "InjuryName"));
                cols.AddComponentParameter(73, "SortIndex", 2);
                cols.AddComponentParameter(74, "SortOrder", GridColumnSortOrder.Ascending);
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(76);
                cols.AddComponentParameter(77, "MinWidth", 120);
                cols.AddComponentParameter(78, "FieldName", "TrainerDisplayName");
                cols.AddComponentParameter(79, "Caption", CyvirenComponentBase.CaptionFor(t, "TrainerDisplayName"));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(81);
                cols.AddComponentParameter(82, "MinWidth", 120);
                cols.AddComponentParameter(83, "FieldName", "InjuryActionName");
                cols.AddComponentParameter(84, "Caption", CyvirenComponentBase.CaptionFor(t, "InjuryActionName"));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(86);
                cols.AddComponentParameter(87, "Width", "5em");
                cols.AddComponentParameter(88, "FieldName", "HasNote");
                cols.AddComponentParameter(89, "Caption", CyvirenComponentBase.CaptionFor(t, "HasNote"));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(91);
                cols.AddComponentParameter(92, "Width", "120");
                cols.AddComponentParameter(93, "FieldName", "ReturnDate");
                cols.AddComponentParameter(94, "Caption", CyvirenComponentBase.CaptionFor(t, "ReturnDate"));
                cols.AddComponentParameter(95, "DisplayFormat", "MM/dd/yyyy");
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(97);
                cols.AddComponentParameter(98, "Width", "120");
                cols.AddComponentParameter(99, "FieldName", "ClosedDate");
                cols.AddComponentParameter(100, "Caption", CyvirenComponentBase.CaptionFor(t, "ClosedDate"));
                cols.AddComponentParameter(101, "DisplayFormat", "MM/dd/yyyy");
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(103);
                cols.AddComponentParameter(104, "Width", "7em");
                cols.AddComponentParameter(105, "FieldName", "InjuryAge");
                cols.AddComponentParameter(106, "Caption", CyvirenComponentBase.CaptionFor(t, "InjuryAge"));
                cols.CloseComponent();

                cols.OpenComponent<DxGridDataColumn>(108);
                cols.AddComponentParameter(109, "MinWidth", 200);
                cols.AddComponentParameter(110, "FieldName", "EventTypeText");
                cols.AddComponentParameter(111, "Caption", CyvirenComponentBase.CaptionFor(t, "EventTypeText"));
                cols.CloseComponent();
            };

            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", Items);
            builder.AddComponentParameter(2, "style", "max-height: 100%; height: fit-content;");
            // Rows are keyed by injury id. GetUniqueId below returns that same id to the base
            // class for selection tracking.
            builder.AddComponentParameter(3, "KeyFieldName", "PatientInjuryId");
            builder.AddComponentParameter(4, "AllowSort", false);
            builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
            builder.AddComponentParameter(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
            builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, v => SetSelectedDataItem(v)));
            builder.AddComponentParameter(10, "PageSize", PageSize);
            builder.AddComponentParameter(11, "Columns", columns);
            // Keeps the live grid instance in GridRef each time it renders. No grid exists while
            // the alert branch is shown.
            builder.AddComponentReferenceCapture(112, value => GridRef = (DxGrid)value);
            builder.CloseComponent();
            return;
        }

        // Reached when preferences or rows are missing. The alert appears only once loading has
        // finished, so an in-progress load renders nothing.
        if (!loading)
        {
            builder.OpenComponent<CyvirenAlert>(113);
            builder.AddComponentParameter(114, "CssClass", "mt-2");
            builder.AddComponentParameter(115, "Message", "No Sports Injuries");
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Builds the Actions drop-down for one row. A data item of any other type leaves the cell
    /// empty.
    /// </summary>
    private RenderFragment ActionsCell(GridCommandColumnCellDisplayTemplateContext context) => cell =>
    {
        if (context.DataItem is not PatientInjuryFinderViewModel injury)
            return;

        RenderFragment menuItems = menu =>
        {
            menu.OpenComponent<DxContextMenuItem>(24);
            menu.AddComponentParameter(25, "IconCssClass", "oi oi-pencil ");
            menu.AddComponentParameter(26, "Text", "View/Edit Injury");
            menu.AddComponentParameter(27, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewInjury(injury.PatientInjuryId)));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(29);
            menu.AddComponentParameter(30, "IconCssClass", "oi oi-trash");
            menu.AddComponentParameter(31, "Text", "Delete Injury");
            menu.AddComponentParameter(32, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDeleteInjury(injury)));
            // Delete is controlled only by the entity preference, not by admin status.
            menu.AddComponentParameter(33, "Enabled", prefs.CanDelete);
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(35);
            menu.AddComponentParameter(36, "Text", "Audit");
            menu.AddComponentParameter(37, "IconCssClass", "hi hi-audit");
            // Audit needs three things: the audit preference, an administrator user, and a row
            // with a saved injury id.
            menu.AddComponentParameter(38, "Enabled", prefs.CanAudit && currUserIsAdmin && injury.PatientInjuryId.HasValue);
            // Value is read without a null check, so this handler relies on the row having an
            // injury id; the item is disabled for rows without one.
            menu.AddComponentParameter(39, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAuditInjury(injury.PatientInjuryId.Value)));
            menu.AddComponentParameter(40, "BeginGroup", true);
            menu.CloseComponent();
        };

        cell.OpenElement(18, "div");
        cell.AddAttribute(19, "class", "h-100 d-flex align-items-center w-auto");
        cell.OpenComponent<CyvirenDropDownButton>(20);
        cell.AddComponentParameter(21, "Text", "Actions");
        cell.AddComponentParameter(22, "SizeMode", SizeMode.Small);
        cell.AddComponentParameter(23, "ChildContent", menuItems);
        cell.CloseComponent();
        cell.CloseElement();
    };

    private RenderFragment SportNameCell(GridDataColumnCellDisplayTemplateContext context) => cell =>
    {
        if (context.DataItem is not PatientInjuryFinderViewModel model)
            return;

        // In finder context, clicking the sport name passes the whole row model to the parent
        // through InjurySelected. Outside finder context the name is plain text.
        if (IsFinderContext)
        {
            cell.OpenComponent<CyvirenNavLink>(55);
            cell.AddComponentParameter(56, "class", "d-block text-start");
            cell.AddComponentParameter(57, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => InjurySelected.InvokeAsync(model)));
            cell.AddComponentParameter(58, "ChildContent", (RenderFragment)(link => link.AddContent(59, model.SportName)));
            cell.CloseComponent();
            return;
        }

        cell.AddContent(60, model.SportName);
    };

    /// <summary>
    /// Returns null for a null item or for a row with no saved injury.
    /// </summary>
    protected override int? GetUniqueId(PatientInjuryFinderViewModel item)
    {
        return item?.PatientInjuryId;
    }

    /// <summary>
    /// Preferences are fetched before LoadData, so the first render with rows already has them.
    /// Both calls run inside the same processing indicator.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.ForEntity(PatientInjuryModelBase.EntityName)).Result;
            await LoadData();
            loading = false;
        });
    }

    /// <summary>
    /// The outer flag reset runs even when the search fails, because the early return below exits
    /// only the inner lambda.
    /// </summary>
    public override async Task LoadData()
    {
        loading = true;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<DravivelUserModel> userResult = await CurrUserRepo.GetFullModel();
            currUserIsAdmin = userResult.Result.IsAdministrator.GetValueOrDefault();

            var searchArgs = new PatientInjuryFinderViewSearchArgsModel
            {
                PatientId = PatientId,
                PatientInjuryEventId = PatientInjuryEventId,
                MustHavePatientInjury = MustHavePatientInjury || IsFinderContext
            };
            var searchResult = await InjuryViewRepo.Search(searchArgs);
            // On a failed search, Items keeps the rows from the previous load and InjuriesLoaded
            // is not raised.
            if (!searchResult.Success)
                return;

            // Items is assigned directly and the same list is then handed to SetItems. The
            // StateHasChanged call in between renders the new rows before SetItems is awaited.
            Items = searchResult.Result;
            StateHasChanged();
            await SetItems(searchResult.Result);
            await InjuriesLoaded.InvokeAsync();
        });
        loading = false;
    }

    /// <summary>
    /// Creates an injury for this patient and event through the helper service. A null result ends
    /// without reloading. Otherwise the new id is marked as selected before the reload, so the new
    /// row is selected once the list comes back. This assumes a returned injury always has a
    /// PatientInjuryId, because Value is read without a check.
    /// </summary>
    public async Task DoNewPatientInjury()
    {
        PatientInjuryModel injury = await HelperSvc.DoNewPatientInjury(PatientId, PatientInjuryEventId);
        if (injury == null)
            return;

        await ClearSelectionAndSetSelectedId(injury.PatientInjuryId.Value);
        await LoadData();
    }

    /// <summary>
    /// Opens the injury through the helper service and reloads only when it returns a non-null
    /// result. A null result leaves the list as it is.
    /// </summary>
    private async Task ViewInjury(int? injuryId)
    {
        if (await HelperSvc.ViewInjury(PatientId, injuryId, PatientInjuryEventId) == null)
            return;

        await LoadData();
    }

    /// <summary>
    /// Rows without a saved id are ignored. Otherwise the repository delete, the id and the
    /// confirmation text go to the base class's ProcessDelete.
    /// </summary>
    private async Task OnDeleteInjury(PatientInjuryFinderViewModel injury)
    {
        if (!injury.PatientInjuryId.HasValue)
            return;
        await ProcessDelete(InjuryRepo.Delete, injury.PatientInjuryId.Value, "Are you sure you want to delete this Sports Injury?");
    }

    /// <summary>
    /// Shows audit entries for the "PatientInjury" entity with this id, labeled "Sports Injury".
    /// </summary>
    private Task DoAuditInjury(int injuryId)
    {
        return AuditSvc.ShowEntityAudits("PatientInjury", injuryId, "Sports Injury");
    }
}
