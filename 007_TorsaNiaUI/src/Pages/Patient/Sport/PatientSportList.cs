/*
 * Shows one patient's sports in a DevExpress grid that is built in code through RenderTreeBuilder.
 * On initialisation it loads the rows for PatientId, then fetches the entity preferences and
 * whether the current user is an administrator; those two values decide which row actions are
 * enabled. Each row's Actions drop-down opens the edit dialog, starts a confirmed delete through
 * the base class, or shows the audit history. Saving a new sport or editing one reloads the list.
 * The loading flag holds back the "No Sports" alert until a fetch has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Sport;

public class PatientSportList : CyvirenSelectableGridBase<PatientSportFinderViewModel>
{
    [Parameter]
    public int PatientId { get; set; }
    [Inject]
    private IAuditSvc? AuditSvc { get; set; }
    [Inject]
    private IPatientSportRepo? PatientSportRepo { get; set; }
    [Inject]
    private IPatientSportFinderViewRepo? SportViewRepo { get; set; }
    [Inject]
    private ICurrentUserRepo? CurrUserRepo { get; set; }
    [Inject]
    private ICachedPrefRepo? PrefRepo { get; set; }

    /// <summary>
    /// Starts true so the empty-state alert is not shown before the first fetch; LoadData and
    /// OnInitializedAsync set it back to false.
    /// </summary>
    private bool loading = true;
    /// <summary>
    /// Stays false until OnInitializedAsync reads the current user; BuildActionMenu combines it
    /// with prefs.CanAudit to enable the Audit item.
    /// </summary>
    private bool currUserIsAdmin = false;

    /// <summary>
    /// Preferences for the patient sport entity, assigned in OnInitializedAsync; BuildActionMenu
    /// reads CanDelete and CanAudit from it with the null-forgiving operator.
    /// </summary>
    private EntityPrefDictionary? prefs;

    /// <summary>
    /// A null Items makes the lifted comparison false, the same as an empty list. The grid renders
    /// only with at least one row, the alert only once loading is false, and nothing renders while
    /// a load is in progress.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Items?.Count > 0)
        {
            Type t = typeof(PatientSportFinderViewModel);

            // Selection and page index are bound both ways to base-class state through the paired
            // value and Changed parameters.
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", Items);
            builder.AddComponentParameter(2, "style", "max-height: 100%; height: fit-content;");
            builder.AddComponentParameter(3, "KeyFieldName", "PatientSportId");
            builder.AddComponentParameter(4, "AllowSort", false);
            builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
            builder.AddComponentParameter(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
            builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
            builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object v) => SetSelectedDataItem(v)));
            builder.AddComponentParameter(10, "PageSize", PageSize);
            // The view model type is passed down so every data column takes its caption from
            // CaptionFor on that type.
            builder.AddComponentParameter(11, "Columns", (RenderFragment)(columns => BuildColumns(columns, t)));
            // Stores the rendered DxGrid instance in the base class's GridRef.
            builder.AddComponentReferenceCapture(12, gridRef => GridRef = (DxGrid)gridRef);
            builder.CloseComponent();
        }
        else if (!loading)
        {
            builder.OpenComponent<CyvirenAlert>(13);
            builder.AddComponentParameter(14, "CssClass", "mt-2");
            builder.AddComponentParameter(15, "Message", "No Sports");
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Builds the per-row command column first, then the data columns. The default sort is Active
    /// descending (SortIndex 0) and then SportName ascending (SortIndex 1). Because true sorts
    /// above false in descending order, active sports come first, and each group is alphabetical.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder columns, Type t)
    {
        columns.OpenComponent<DxGridCommandColumn>(0);
        columns.AddComponentParameter(1, "NewButtonVisible", false);
        columns.AddComponentParameter(2, "Caption", "Actions");
        columns.AddComponentParameter(3, "Width", "90px");
        columns.AddComponentParameter(4, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
        {
            var item = context.DataItem;
            // DataItem is typed as object; a row of any other type gets an empty cell.
            if (item is PatientSportFinderViewModel sport)
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");
                cell.OpenComponent<CyvirenDropDownButton>(2);
                cell.AddComponentParameter(3, "Text", "Actions");
                cell.AddComponentParameter(4, "SizeMode", SizeMode.Small);
                cell.AddComponentParameter(5, "ChildContent", (RenderFragment)(menu => BuildActionMenu(menu, sport)));
                cell.CloseComponent();
                cell.CloseElement();
            }
        }));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(5);
        columns.AddComponentParameter(6, "MinWidth", 120);
        columns.AddComponentParameter(7, "FieldName", "SportName");
        columns.AddComponentParameter(8, "Caption", CyvirenComponentBase.CaptionFor(t, "SportName"));
        columns.AddComponentParameter(9, "SortIndex", 1);
        columns.AddComponentParameter(10, "SortOrder", GridColumnSortOrder.Ascending);
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(11);
        columns.AddComponentParameter(12, "MinWidth", 120);
        columns.AddComponentParameter(13, "FieldName", "GameStatus");
        columns.AddComponentParameter(14, "Caption", CyvirenComponentBase.CaptionFor(t, "GameStatus"));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(15);
        columns.AddComponentParameter(16, "MinWidth", 100);
        columns.AddComponentParameter(17, "FieldName", "PracticeStatus");
        columns.AddComponentParameter(18, "Caption", CyvirenComponentBase.CaptionFor(t, "PracticeStatus"));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(19);
        columns.AddComponentParameter(20, "Width", "80");
        columns.AddComponentParameter(21, "FieldName", "Active");
        columns.AddComponentParameter(22, "Caption", CyvirenComponentBase.CaptionFor(t, "Active"));
        columns.AddComponentParameter(23, "SortIndex", 0);
        columns.AddComponentParameter(24, "SortOrder", GridColumnSortOrder.Descending);
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(25);
        columns.AddComponentParameter(26, "MinWidth", 300);
        columns.AddComponentParameter(27, "FieldName", "Note");
        columns.AddComponentParameter(28, "Caption", CyvirenComponentBase.CaptionFor(t, "Note"));
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(29);
        columns.AddComponentParameter(30, "Width", "120");
        columns.AddComponentParameter(31, "FieldName", "CreateDate");
        columns.AddComponentParameter(32, "Caption", CyvirenComponentBase.CaptionFor(t, "CreateDate"));
        columns.AddComponentParameter(33, "DisplayFormat", "MM/dd/yyyy");
        columns.CloseComponent();

        columns.OpenComponent<DxGridDataColumn>(34);
        columns.AddComponentParameter(35, "Width", "120");
        columns.AddComponentParameter(36, "FieldName", "CreateUser");
        columns.AddComponentParameter(37, "Caption", CyvirenComponentBase.CaptionFor(t, "CreateUser"));
        columns.CloseComponent();
    }

    /// <summary>
    /// View/Edit is always enabled. Delete follows prefs.CanDelete. Audit needs both prefs.CanAudit
    /// and an administrator user, and BeginGroup places it in a separate group of the menu.
    /// </summary>
    private void BuildActionMenu(RenderTreeBuilder menu, PatientSportFinderViewModel sport)
    {
        menu.OpenComponent<DxContextMenuItem>(0);
        menu.AddComponentParameter(1, "IconCssClass", "oi oi-pencil ");
        menu.AddComponentParameter(2, "Text", "View/Edit");
        menu.AddComponentParameter(3, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewSport(sport.PatientSportId)));
        menu.CloseComponent();

        menu.OpenComponent<DxContextMenuItem>(4);
        menu.AddComponentParameter(5, "IconCssClass", "oi oi-trash");
        menu.AddComponentParameter(6, "Text", "Delete");
        menu.AddComponentParameter(7, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDelete(sport)));
        menu.AddComponentParameter(8, "Enabled", prefs!.CanDelete);
        menu.CloseComponent();

        menu.OpenComponent<DxContextMenuItem>(9);
        menu.AddComponentParameter(10, "Text", "Audit");
        menu.AddComponentParameter(11, "IconCssClass", "hi hi-audit");
        menu.AddComponentParameter(12, "Enabled", prefs!.CanAudit && currUserIsAdmin);
        // PatientSportId is nullable; .Value throws if a row has no id.
        menu.AddComponentParameter(13, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(sport.PatientSportId!.Value)));
        menu.AddComponentParameter(14, "BeginGroup", true);
        menu.CloseComponent();
    }

    /// <summary>
    /// Supplies the key that the base class uses to track the selected row; a null item yields a
    /// null key.
    /// </summary>
    protected override int? GetUniqueId(PatientSportFinderViewModel item) => item == null ? null : item.PatientSportId;

    /// <summary>
    /// The whole setup runs inside ProcessingSvc.ShowAndInvoke, and LoadData nests a second
    /// ShowAndInvoke call inside it. Rows are fetched before preferences and user details, so
    /// loading is set to false again only after all three have completed.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            await LoadData();
            prefs = (await PrefRepo!.ForEntity(PatientSportModelBase.EntityName)).Result;
            var currUserResult = await CurrUserRepo!.GetFullModel();
            // A null IsAdministrator counts as not an administrator.
            currUserIsAdmin = currUserResult.Result.IsAdministrator.GetValueOrDefault();
            loading = false;
        });
    }

    /// <summary>
    /// A failed fetch returns early: Items keeps its previous value, but loading is still reset to
    /// false afterwards. On success, Items is assigned and a re-render is requested before the rows
    /// are handed to the base class through SetItems.
    /// </summary>
    public override async Task LoadData()
    {
        loading = true;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var r = await SportViewRepo!.GetForPatient(PatientId);
            if (!r.Success)
                return;
            Items = r.Result!;
            StateHasChanged();
            await SetItems(r.Result!);
        });
        loading = false;
    }

    /// <summary>
    /// Public, so a parent can trigger it. A cancelled dialog returns null and nothing changes.
    /// After a save, the returned id is marked as selected before the list reloads. .Value throws
    /// if the saved model comes back without an id.
    /// </summary>
    public async Task DoNewPatientSport()
    {
        var dlgParams = new Dictionary<string, object> { { "PatientId", PatientId } };
		var m = await DlgSvc.ShowDlg<PatientSportEditDlg, PatientSportModel>("Sport Editor", dlgParams, ModalDlgSizes.Medium);
		if (m == null) return;
        await ClearSelectionAndSetSelectedId(m.PatientSportId!.Value);
		await LoadData();
    }

    /// <summary>
    /// Passing PatientSportId makes the dialog edit an existing sport. Unlike DoNewPatientSport,
    /// this method leaves the selection alone and only reloads when a model comes back.
    /// </summary>
    private async Task ViewSport(int? sportId)
    {
        var dlgParams = new Dictionary<string, object> { { "PatientId", PatientId }, { "PatientSportId", sportId! } };
		var m = await DlgSvc.ShowDlg<PatientSportEditDlg, PatientSportModel>("Sport Editor", dlgParams, ModalDlgSizes.Medium);
		if (m == null) return;
		await LoadData();
    }

    private async Task OnDelete(PatientSportFinderViewModel sport)
    {
        // Hands the repository's Delete method, the row id and the confirmation text to the
        // base-class ProcessDelete.
        await ProcessDelete(PatientSportRepo!.Delete, sport.PatientSportId!.Value, "Are you sure you want to delete this Sport?");
    }

    private Task DoAudit(int sportId)
    {
        // Passes the entity name, the record id and a display label to the audit service; the
        // returned task is not awaited here.
        return AuditSvc!.ShowEntityAudits("PatientSport", sportId, "Sport");
    }
}
