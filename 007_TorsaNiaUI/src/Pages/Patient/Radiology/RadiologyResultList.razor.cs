/*
 * Shows the results that belong to one radiology order in a vertical splitter: a grid of results
 * on top and, below it, the order note of the selected row, read-only. Access preferences loaded
 * at initialization decide whether each row's view and delete links are enabled. A change to the
 * RadiologyId parameter triggers LoadData, which fetches that order's results, sorts them newest
 * first and then keeps or resets the selection. DoNew and DoView open the editor dialog, and a
 * successful save reloads the list and selects the saved result.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Radiology
{
    public class RadiologyResultList : PhsSelectableGridBase<RadiologyResultModel>
    {
        [Parameter] public int? RadiologyId { get; set; }
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public bool HideActions { get; set; }

        [Inject] IRadiologyResultRepo RadResRepo { get; set; }
        [Inject] ICachedPrefRepo PrefsRepo { get; set; }
        /// <summary>
        /// Starts empty so rendering can read access flags before OnInitializedAsync fills it from
        /// the preference cache.
        /// </summary>
        private PrefDictionary prefs = new PrefDictionary();
        /// <summary>
        /// True only while LoadData fetches, so the "No Results Found" alert does not flash before
        /// the first load completes.
        /// </summary>
        bool loading;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100");
            builder.OpenElement(2, "div");
            // The splitter stays in the render tree but is hidden when there are no items; when
            // Items is null, `null > 0` is false, so it is hidden then as well.
            builder.AddAttribute(3, "class", Items?.Count > 0 ? "h-100" : "d-none");
            builder.OpenComponent<TelerikSplitter>(4);
            builder.AddComponentParameter(5, "Class", "splitter");
            builder.AddComponentParameter(6, "Width", "100%");
            builder.AddComponentParameter(7, "Height", "100%");
            builder.AddComponentParameter(8, "Orientation", SplitterOrientation.Vertical);
            builder.AddAttribute(9, "SplitterPanes", (RenderFragment)(panes =>
            {
                panes.OpenComponent<SplitterPane>(10);
                panes.AddComponentParameter(11, "Min", "fit-content");
                panes.AddComponentParameter(12, "Size", "50%");
                panes.AddAttribute(13, "ChildContent", (RenderFragment)(gridPane =>
                {
                    gridPane.OpenComponent<DxGrid>(14);
                    gridPane.AddComponentParameter(15, "Data", Items);
                    gridPane.AddComponentParameter(16, "style", "min-height: 100%; height: 100%");
                    gridPane.AddComponentParameter(17, "KeyFieldName", "RadiologyResultId");
                    gridPane.AddComponentParameter(18, "AllowSort", false);
                    gridPane.AddComponentParameter(19, "AllowSelectRowByClick", !ReadOnly);
                    gridPane.AddComponentParameter(20, "PageSize", PageSize);
                    gridPane.AddComponentParameter(21, "PageIndex", GridPageIndex);
                    // Page changes go through the base class's SetPageIndexAndClearSelection
                    // rather than just storing the index.
                    gridPane.AddComponentParameter(22, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                    gridPane.AddComponentParameter(23, "SelectedDataItem", SelectedItem);
                    gridPane.AddComponentParameter(24, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SetSelectedDataItem));
                    gridPane.AddAttribute(25, "Columns", (RenderFragment)(columns =>
                    {
                        // HideActions drops the whole Actions column, not just its links.
                        if (!HideActions)
                        {
                            columns.OpenComponent<DxGridDataColumn>(26);
                            columns.AddComponentParameter(27, "Width", "9em");
                            columns.AddComponentParameter(28, "Caption", "Actions");
                            columns.AddComponentParameter(29, "ShowInColumnChooser", false);
                            columns.AddAttribute(30, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                            {
                                // The cast guards the template, so a row whose DataItem is not a
                                // RadiologyResultModel renders an empty cell.
                                if (context.DataItem is RadiologyResultModel result)
                                {
                                    cell.OpenElement(31, "div");
                                    cell.AddAttribute(32, "class", "d-flex justify-content-around");
                                    cell.OpenComponent<PhsNavLink>(33);
                                    cell.AddComponentParameter(34, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoView(result)));
                                    // Each link's Enabled state comes from the access preference
                                    // for that action, read on every render, so it picks up the
                                    // dictionary once OnInitializedAsync replaces it.
                                    cell.AddComponentParameter(35, "Enabled", prefs.GetAccessPref(PrefName.PatientRadiologyResultView));
                                    cell.AddComponentParameter(36, "class", "me-1");
                                    cell.AddAttribute(37, "ChildContent", (RenderFragment)(content => content.AddContent(38, "Edit/View")));
                                    cell.CloseComponent();
                                    cell.OpenComponent<PhsNavLink>(40);
                                    cell.AddComponentParameter(41, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoDelete(result)));
                                    cell.AddComponentParameter(42, "Enabled", prefs.GetAccessPref(PrefName.PatientRadiologyResultDelete));
                                    cell.AddComponentParameter(43, "class", "ms-1");
                                    cell.AddAttribute(44, "ChildContent", (RenderFragment)(content => content.AddContent(45, "Delete")));
                                    cell.CloseComponent();
                                    cell.CloseElement();
                                }
                            }));
                            columns.CloseComponent();
                        }
                        columns.OpenComponent<DxGridDataColumn>(46);
                        columns.AddComponentParameter(47, "FieldName", "ResultDate");
                        columns.AddComponentParameter(48, "DisplayFormat", "g");
                        columns.AddComponentParameter(49, "MinWidth", 100);
                        columns.AddComponentParameter(50, "Caption", "Result Date");
                        columns.CloseComponent();
                        columns.OpenComponent<DxGridDataColumn>(52);
                        columns.AddComponentParameter(53, "FieldName", "RadResultStatus");
                        columns.AddComponentParameter(54, "MinWidth", 100);
                        columns.AddComponentParameter(55, "Caption", "Result Status");
                        columns.CloseComponent();
                    }));
                    // Captures the grid instance into the base class's GridRef each time the grid
                    // renders.
                    gridPane.AddComponentReferenceCapture(56, value => GridRef = (DxGrid)value);
                    gridPane.CloseComponent();
                }));
                panes.CloseComponent();
                panes.OpenComponent<SplitterPane>(58);
                panes.AddAttribute(59, "ChildContent", (RenderFragment)(memoPane =>
                {
                    memoPane.OpenComponent<PhsMemo>(60);
                    // The memo follows the selection; with nothing selected it receives null.
                    memoPane.AddComponentParameter(61, "Text", SelectedItem?.OrderNote);
                    memoPane.AddComponentParameter(62, "ReadOnly", true);
                    memoPane.AddComponentParameter(63, "CssClass", "h-100");
                    memoPane.CloseComponent();
                }));
                panes.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            // The alert needs Items to be an empty list; when Items is null (`null == 0` is
            // false), neither grid nor alert is shown.
            if (!loading && Items?.Count == 0)
            {
                builder.OpenElement(64, "div");
                builder.AddAttribute(65, "class", "mt-1");
                builder.OpenComponent<PhsAlert>(66);
                builder.AddComponentParameter(67, "Message", "No Results Found");
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Rows are identified by RadiologyResultId; a null item yields null.
        /// </summary>
        protected override int? GetUniqueId(RadiologyResultModel item) => item?.RadiologyResultId;
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var names = new PrefName[]
                {
                PrefName.PatientRadiologyResultView,
                PrefName.PatientRadiologyResultAdd,
                PrefName.PatientRadiologyResultEdit,
                PrefName.PatientRadiologyResultDelete
                };
                // Only the View and Delete flags are read by this component's shown rendering.
                prefs = (await PrefsRepo.GetMany(names)).Result;
            });
        }
        public async override Task SetParametersAsync(ParameterView parameters)
        {
            // Reload only when RadiologyId actually changes: for example, a re-render passing 5
            // again when it is already 5 leaves reload false, while 5 to 7 sets it true.
            bool reload = false;
            foreach (var p in parameters)
            {
                if (p.Name == nameof(RadiologyId))
                {
                    var val = (int?)p.Value;
                    if (RadiologyId != val)
                    {
                        // The new id is assigned here. LoadData runs once the base class has
                        // applied the parameters.
                        RadiologyId = (int?)p.Value;
                        reload = true;
                    }
                }
            }
            // The base call applies every parameter, including ReadOnly and HideActions, before
            // the reload runs, so LoadData sees the full new parameter set.
            await base.SetParametersAsync(parameters);
            if (reload)
                await LoadData();
        }
        public async override Task LoadData()
        {
            // With no order id, the list is cleared without a fetch. The loading flag is untouched
            // and no StateHasChanged is issued here.
            if (!RadiologyId.HasValue)
            {
                Items?.Clear();
                return;
            }

            loading = true;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Captures the id before awaiting, so the check after the fetch can compare it
                // against the current parameter.
                var radId = RadiologyId.Value;
                var result = await RadResRepo.ListByRadId(radId);
                // Drops a failed fetch, and also a response for an id the parameter has since
                // moved away from. For example, a fetch for 5 that returns after the parameter
                // became 7 is ignored, so stale rows never replace the newer order's list.
                if (!result.Success || RadiologyId != radId) return;
                await SetItems(result.Result.OrderByDescending(x => x.ResultDate).ToList());

                // If the previously selected result (say id 12) is still in the reloaded list, the
                // selection is kept. If it is gone or nothing was selected, the newest row is
                // selected. An empty list leaves the selection as it was.
                var found = Items.Find(x => x.RadiologyResultId == SelectedItem?.RadiologyResultId);
                if (Items.Any())
                    if (found == null || SelectedItem == null)
                        await SetSelectedDataItem(Items.FirstOrDefault());

            });
            // Cleared after the processing call and followed by StateHasChanged, so the grid or
            // the empty alert renders with the final Items.
            loading = false;
            StateHasChanged();
        }
        public async Task DoNew()
        {
            // New results start unpublished, linked to the current order, with ResultDate set to
            // the current time with its Kind marked as Utc.
            var newRes = new RadiologyResultModel
            {
                PublishedToPortal = false,
                ResultDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc),
                RadiologyId = RadiologyId
            };

            var parms = new Dictionary<string, object> { { nameof(RadiologyResultEditorDlg.RadResult), newRes } };

            string title = "Radiology Result";

            var res = await DlgSvc.ShowDlg<RadiologyResultEditorDlg, RepoServiceResult<RadiologyResultModel>>(title, parms, Code.Dialogs.ModalDlgSizes.Small);
            // A null or unsuccessful dialog result, such as a cancel, leaves the list untouched.
            if (res?.Success ?? false)
            {
                await LoadData();
                // Selecting after LoadData overrides the keep-or-first choice made inside it, so
                // the newly saved result becomes the selected row.
                await SetSelectedDataItem(res.Result);
            }
        }
        async Task DoView(RadiologyResultModel model)
        {
            // The editor receives the return value of JsonHelper.Clone(model) rather than the grid
            // row object itself.
            var parms = new Dictionary<string, object> { { nameof(RadiologyResultEditorDlg.RadResult), Code.Json.JsonHelper.Clone(model) } };
            string title = "Radiology Result";

            var res = await DlgSvc.ShowDlg<RadiologyResultEditorDlg, RepoServiceResult<RadiologyResultModel>>(title, parms, Code.Dialogs.ModalDlgSizes.Small);
            if (res?.Success ?? false)
            {
                await LoadData();
                await SetSelectedDataItem(res.Result);
            }
        }
        async Task DoDelete(RadiologyResultModel result)
        {
            // The id is unwrapped with .Value, so the result must carry a RadiologyResultId. The
            // prompt text is passed to the base class's ProcessDelete along with the repository's
            // Delete method.
            await ProcessDelete(RadResRepo.Delete, result.RadiologyResultId.Value, "Are you sure you want to delete this Result?");
        }
    }
}
