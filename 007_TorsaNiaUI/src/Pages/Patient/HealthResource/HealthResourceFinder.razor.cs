/*
 * Renders a picker for health resources with a text box that runs searches and a listing of
 * resources grouped into collapsible folders. The folders load once at initialization. The text
 * box updates after typing pauses, and each update goes through the SearchText setter, which
 * starts DoSearch. While Searched is false, the folders are listed. Below them come the
 * search-results grid, shown when results exist, and a "No Resources Found" alert. Clicking a
 * resource name in either grid invokes OnDoAdd with that resource's id. SearchResults and Folders
 * are component-owned lists that every render pass reads.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.HealthResource;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.HealthResource;

[Route("/hrfinder")]
public class HealthResourceFinder : PhsSearchableComponentBase {
    public HealthResourceFinder() {
    }

    /// <summary>
    /// Builds the form layout first, then a "results" div holding up to three conditional parts in
    /// order: folder toggles, the search-results grid and the empty-results alert. Sequence numbers
    /// are fixed literals so Blazor can match frames across renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<DxFormLayout>(0);
        builder.AddComponentParameter(1, "CssClass", "row-margin-0");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(layout => {
            layout.OpenComponent<DxFormLayoutGroup>(3);
            layout.AddComponentParameter(4, "Caption", "Search");
            layout.AddAttribute(5, "ChildContent", (RenderFragment)(group => {
                group.OpenComponent<DxFormLayoutItem>(6);
                group.AddComponentParameter(7, "Caption", "Search For");
                group.AddComponentParameter(8, "ColSpanMd", 6);
                group.AddAttribute(9, "ChildContent", (RenderFragment<object>)(context => item => {
                    item.OpenComponent<PhsTextBox>(10);
                    item.AddComponentParameter(11, "InputCssClass", "search-input");
                    // OnDelayedInput raises TextChanged only after input pauses, so the setter,
                    // and the repository query behind it, does not run on every keystroke.
                    item.AddComponentParameter(12, "BindValueMode", BindValueMode.OnDelayedInput);
                    item.AddComponentParameter(13, "Text", SearchText);
                    // Assigning through the property rather than the field is what starts a
                    // search.
                    item.AddComponentParameter(14, "TextChanged", EventCallback.Factory.Create<string>(this, value => SearchText = value));
                    item.AddComponentParameter(15, "TextExpression", (Expression<Func<string>>)(() => SearchText));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            layout.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "results");

        // The folder view appears only while no search is active, so a search hides the folders
        // and clearing it brings them back.
        if (!Searched) {
            foreach (ClinicalCodeFolderModel folder in Folders.OrderBy(x => x.Name)) {
                // Folders whose HealthResources is null or empty are skipped, so no empty toggle
                // is rendered.
                if (folder.HealthResources?.Any() == true) {
                    builder.OpenComponent<Toggle>(18);
                    builder.AddComponentParameter(19, "Title", folder.Name);
                    builder.AddComponentParameter(20, "Open", folder.IsOpen);
                    // The open state is written onto the folder model itself, so it survives later
                    // re-renders of this component.
                    builder.AddComponentParameter(21, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => folder.IsOpen = value));
                    builder.AddAttribute(22, "ChildContent", (RenderFragment)(toggle => {
                        toggle.OpenComponent<DxGrid>(23);
                        toggle.AddComponentParameter(24, "Data", folder.HealthResources);
                        // int.MaxValue as page size puts every resource of a folder on a single
                        // page.
                        toggle.AddComponentParameter(25, "PageSize", int.MaxValue);
                        toggle.AddComponentParameter(26, "AllowSelectRowByClick", false);
                        toggle.AddComponentParameter(27, "AllowSort", true);
                        toggle.AddAttribute(28, "Columns", (RenderFragment)(columns => {
                            columns.OpenComponent<DxGridDataColumn>(29);
                            columns.AddComponentParameter(30, "FieldName", "Name");
                            columns.AddComponentParameter(31, "Caption", CaptionFor(t, "Name"));
                            columns.AddComponentParameter(32, "MinWidth", 80);
                            columns.AddComponentParameter(33, "SortOrder", GridColumnSortOrder.Ascending);
                            columns.AddComponentParameter(34, "SortIndex", 0);
                            columns.AddAttribute(35, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell => {
                                // Folder rows are HealthResourceModel; any other item type makes
                                // vm null, giving a link with no text that raises OnDoAdd with
                                // null.
                                HealthResourceModel vm = context.DataItem as HealthResourceModel;
                                cell.OpenComponent<PhsNavLink>(36);
                                cell.AddComponentParameter(37, "class", "d-block text-start");
                                cell.AddComponentParameter(38, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDoAdd.InvokeAsync(vm?.HealthResourceId)));
                                cell.AddAttribute(39, "ChildContent", (RenderFragment)(link => link.AddContent(40, vm?.Name)));
                                cell.CloseComponent();
                            }));
                            columns.CloseComponent();

                            columns.OpenComponent<DxGridDataColumn>(41);
                            columns.AddComponentParameter(42, "FieldName", "Description");
                            columns.AddComponentParameter(43, "MinWidth", 80);
                            columns.AddComponentParameter(44, "Caption", CaptionFor(t, "Description"));
                            columns.CloseComponent();
                        }));
                        toggle.CloseComponent();
                    }));
                    // Keying each Toggle by CodeFolderId lets Blazor keep a folder's component and
                    // its state attached to that folder when the rendered set of folders changes.
                    builder.SetKey(folder.CodeFolderId);
                    builder.CloseComponent();
                }
            }
        }

        // Search results are a different row type from folder rows, shown ten per page.
        if (SearchResults?.Any() == true) {
            builder.OpenComponent<DxGrid>(45);
            builder.AddComponentParameter(46, "Data", SearchResults);
            builder.AddComponentParameter(47, "CssClass", "mt-2");
            builder.AddComponentParameter(48, "PageSize", 10);
            builder.AddComponentParameter(49, "AllowSelectRowByClick", true);
            builder.AddComponentParameter(50, "AllowSort", false);
            builder.AddAttribute(51, "Columns", (RenderFragment)(columns => {
                columns.OpenComponent<DxGridDataColumn>(52);
                columns.AddComponentParameter(53, "FieldName", "Name");
                columns.AddComponentParameter(54, "Caption", CaptionFor(t, "Name"));
                columns.AddComponentParameter(55, "MinWidth", 80);
                columns.AddComponentParameter(56, "SortOrder", GridColumnSortOrder.Ascending);
                columns.AddComponentParameter(57, "SortIndex", 0);
                columns.AddAttribute(58, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell => {
                    // Search rows are HealthResourceViewModel, not the HealthResourceModel used
                    // inside folders.
                    HealthResourceViewModel vm = context.DataItem as HealthResourceViewModel;
                    cell.OpenComponent<PhsNavLink>(59);
                    cell.AddComponentParameter(60, "class", "d-block text-start");
                    cell.AddComponentParameter(61, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDoAdd.InvokeAsync(vm?.HealthResourceId)));
                    cell.AddAttribute(62, "ChildContent", (RenderFragment)(link => link.AddContent(63, vm?.Name)));
                    cell.CloseComponent();
                }));
                columns.CloseComponent();

                columns.OpenComponent<DxGridDataColumn>(64);
                columns.AddComponentParameter(65, "FieldName", "Description");
                columns.AddComponentParameter(66, "MinWidth", 80);
                columns.AddComponentParameter(67, "Caption", CaptionFor(t, "Description"));
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }

        // Requires a search to have run and a non-null, empty list; the grid above needs a
        // non-empty list, so the alert and the grid never both render.
        if (Searched && SearchResults != null && !SearchResults.Any()) {
            builder.OpenComponent<PhsAlert>(68);
            builder.AddComponentParameter(69, "CssClass", "mt-3");
            builder.AddComponentParameter(70, "Message", "No Resources Found");
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Awaits SelectByClassName with the search box's CSS class, and only then loads the folders.
    /// </summary>
    protected override async Task OnInitializedAsync() {
        await SelectByClassName("search-input");
        await SetupCodeFolders();
    }
    [Parameter]
    public int? DivisionId { get; set; }
    [Parameter]
    public EventCallback<int?> OnDoAdd { get; set; }
    [Inject]
    private ICachedCodeFolderRepo CodeFolderRepo { get; set; }
    [Inject]
    private IHealthResourceViewRepo HrRepo { get; set; }

    private string searchText;

    private string SearchText {
        get => searchText;
        set {
            searchText = value;
            DoSearch();
        }
    }

    /// <summary>
    /// Requires at least three characters: "ab" gives false, "abc" gives true, and null compares as
    /// null &gt; 2, which is false.
    /// </summary>
    private bool CanSearch => searchText?.Length > 2;

    /// <summary>
    /// Passed to CaptionFor to produce the Name and Description column captions in both grids.
    /// </summary>
    private Type t = typeof(HealthResourceViewModel);

    private List<HealthResourceViewModel> SearchResults { get; set; } = new();
    private List<ClinicalCodeFolderModel> Folders { get; set; } = new();

    /// <summary>
    /// Text that is too short resets Searched and swaps in a new empty list, which brings back the
    /// folder view. Otherwise, the query runs inside the base DoSearch overload.
    /// </summary>
    private async Task DoSearch() {
        if (!CanSearch) {
            Searched = false;
            SearchResults = new List<HealthResourceViewModel>();
            return;
        }

        await DoSearch(async () => {
            RepoServiceResult<List<HealthResourceViewModel>> res = await HrRepo.Get(searchText);
            if (res.Success) {
                // Replaces the contents of the existing list. When the call does not succeed, the
                // previous results stay as they were.
                SearchResults.Clear();
                res.Result.ForEach(r => SearchResults.Add(r));
            }
        });
    }

    private async Task SetupCodeFolders() {
        // Limits the folder query to the PatientHealth search type.
        ClinicalCodeFolderSearchArgsModel args = new() {
            SearchType = ClinicalCodeSearchType.PatientHealth
        };

        // With no DivisionId, DivisionIds is left unset and no division filter is added.
        if (DivisionId is not null) {
            args.DivisionIds = new() { DivisionId.Value };
        }

        RepoServiceResult<List<ClinicalCodeFolderModel>> res = await CodeFolderRepo.GetClinicalCodeFolders(args);

        // Each folder is passed through JsonHelper.Clone before being appended, and the folders
        // are sorted by name here as well as at render time.
        res.Result.OrderBy(x => x.Name)
            .ForEach(x => Folders.Add(Code.Json.JsonHelper.Clone(x)));
    }
}
