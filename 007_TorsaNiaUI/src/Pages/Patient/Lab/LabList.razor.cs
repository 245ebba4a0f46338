/*
 * Renders a patient's lab orders as a selectable DevExpress grid, or as an alert when there is
 * nothing to show. On initialization it loads the LabView and LabEdit preferences, then the
 * patient's labs, and only then clears Loading. That way the first render already has data. It
 * also subscribes LoadData to the task service so that processed tasks refresh the list, and
 * Dispose removes that subscription. LoadData fetches labs by PatientId, drops excluded ids, sorts
 * them and passes the list to the base grid class through SetItems. BuildRenderTree then reads
 * that list back through Items, while paging, selection and layout state live in the base class
 * and are wired in through callbacks.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    /// <summary>
    /// Rows are keyed by LabId in two places, the grid's KeyFieldName and GetUniqueId, so the two
    /// must stay in step.
    /// </summary>
    public class LabList : PhsSelectableGridBase<LabFinderViewModel>, IDisposable
    {
        [Parameter] public int PatientId { get; set; }
        /// <summary>
        /// Lab ids removed from the loaded list before it is shown; null or an empty list excludes
        /// nothing.
        /// </summary>
        [Parameter] public List<int?> IdsToExclude { get; set; }

        [Parameter]
        public LabListContext Context { get; set; } = LabListContext.PatientWP;

        public enum LabListContext
        {
            PatientWP,
            ImageIndexing,
        }
        
        [Inject] private TaskSvc TaskSvc { get; set; }
        [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }
        [Inject] private ILabResultRepo LabResultRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
        [Inject] private ILabFinderViewRepo LabFinderViewRepo { get; set; }

        private List<LabResultModel> LabResults { get; set; } = new List<LabResultModel>();
        /// <summary>
        /// Starts true so that nothing renders until OnInitializedAsync has loaded prefs and data.
        /// It is never set back to true, so later reloads keep the current grid on screen.
        /// </summary>
        private bool Loading { get; set; } = true;
        /// <summary>
        /// Null after a successful load, and set to the failure text after a failed one.
        /// </summary>
        private string LoadError { get; set; }

        /// <summary>
        /// Starts empty and is replaced by the repository result in OnInitializedAsync; only
        /// LabView is read in this class.
        /// </summary>
        private PrefDictionary prefs = new PrefDictionary();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Renders nothing at all, not even the outer div, until the first load finishes.
            if (Loading)
                return;

            // Sequence numbers are fixed literals, distinct per call site, so Blazor's diffing can
            // match frames between renders even when the Context-dependent columns come and go.
            builder.OpenElement(0, "div");
            var modelType = typeof(LabFinderViewModel);

            if (Items.Count > 0)
            {
                builder.OpenElement(1, "div");
                builder.AddAttribute(2, "class", "table-responsive");
                builder.OpenComponent<GridConfigControl>(3);
                // GridRef is set by the reference capture further down, only after the grid has
                // rendered. The layout delegates therefore use null-conditional calls, which
                // return null or do nothing before then.
                builder.AddComponentParameter(4, "ShowColumnChooser", new Action(() => GridRef.ShowColumnChooser()));
                builder.AddComponentParameter(5, "PrefName", PrefName.PatientLabListLayoutPA);
                builder.AddComponentParameter(6, "PageSize", PageSize);
                builder.AddComponentParameter(7, "PageIndex", GridPageIndex);
                builder.AddComponentParameter(8, "GetGridLayout", new Func<GridPersistentLayout>(() => GridRef?.SaveLayout()));
                builder.AddComponentParameter(9, "LoadGridLayout",
                    EventCallback.Factory.Create<GridPersistentLayout>(this, new Action<GridPersistentLayout>(l => GridRef?.LoadLayout(l))));
                builder.AddAttribute(10, "ChildContent", (RenderFragment)(gridBuilder =>
                {
                    gridBuilder.OpenComponent<DxGrid>(11);
                    // Items is the list that LoadData stores through SetItems; LabId identifies
                    // rows, matching GetUniqueId.
                    gridBuilder.AddComponentParameter(12, "Data", Items);
                    gridBuilder.AddComponentParameter(13, "KeyFieldName", "LabId");
                    gridBuilder.AddComponentParameter(14, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(GetRowColor));
                    gridBuilder.AddComponentParameter(15, "PageIndex", GridPageIndex);
                    gridBuilder.AddComponentParameter(16, "PageIndexChanged",
                        EventCallback.Factory.Create<int>(this, new Func<int, Task>(SetPageIndexAndClearSelection)));
                    gridBuilder.AddComponentParameter(17, "SelectedDataItem", SelectedItem);
                    gridBuilder.AddComponentParameter(18, "SelectedDataItemChanged",
                        EventCallback.Factory.Create<object>(this, new Func<object, Task>(SetSelectedDataItem)));
                    gridBuilder.AddComponentParameter(19, "AllowSelectRowByClick", true);
                    gridBuilder.AddComponentParameter(20, "PageSize", PageSize);
                    // Resizing and sorting are allowed only while the layout service is in config
                    // mode; otherwise columns keep the widths and order given here.
                    gridBuilder.AddComponentParameter(21, "ColumnResizeMode",
                        GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
                    gridBuilder.AddComponentParameter(22, "AllowSort", GridConfigSvc.IsConfigMode);
                    gridBuilder.AddAttribute(23, "Columns", (RenderFragment)(columnBuilder =>
                    {
                        columnBuilder.OpenComponent<DxGridDataColumn>(24);
                        columnBuilder.AddComponentParameter(25, "FieldName", "OrderDate");
                        columnBuilder.AddComponentParameter(26, "DisplayFormat", "MM/dd/yyyy");
                        columnBuilder.AddComponentParameter(27, "MinWidth", 100);
                        columnBuilder.AddComponentParameter(28, "Width", "15%");
                        columnBuilder.AddComponentParameter(29, "Caption", PhsComponentBase.CaptionFor(modelType, "OrderDate"));
                        columnBuilder.CloseComponent();

                        columnBuilder.OpenComponent<DxGridDataColumn>(31);
                        columnBuilder.AddComponentParameter(32, "FieldName", "Code");
                        columnBuilder.AddComponentParameter(33, "Width", "5rem");
                        columnBuilder.AddComponentParameter(34, "Caption", PhsComponentBase.CaptionFor(modelType, "Code"));
                        columnBuilder.CloseComponent();

                        columnBuilder.OpenComponent<DxGridDataColumn>(36);
                        columnBuilder.AddComponentParameter(37, "FieldName", "Description");
                        // Description carries a descending sort order on the grid itself, separate
                        // from the order LoadData gives the list.
                        columnBuilder.AddComponentParameter(38, "SortOrder", GridColumnSortOrder.Descending);
                        columnBuilder.AddComponentParameter(39, "MinWidth", 150);
                        columnBuilder.AddComponentParameter(40, "Width", "35%");
                        columnBuilder.CloseComponent();

                        columnBuilder.OpenComponent<DxGridDataColumn>(42);
                        columnBuilder.AddComponentParameter(43, "FieldName", "OrderingProviderDisplayName");
                        columnBuilder.AddComponentParameter(44, "MinWidth", 100);
                        columnBuilder.AddComponentParameter(45, "Width", "15%");
                        // This column uses a fixed caption instead of CaptionFor on the model, and
                        // Description sets no caption at all.
                        columnBuilder.AddComponentParameter(46, "Caption", "Ordering Provider");
                        columnBuilder.CloseComponent();

                        // Diagnosis, CollectDate and PerformedDate are left out when the list is
                        // used for image indexing.
                        if (Context != LabListContext.ImageIndexing)
                        {
                            columnBuilder.OpenComponent<DxGridDataColumn>(47);
                            columnBuilder.AddComponentParameter(48, "FieldName", "Diagnosis");
                            columnBuilder.AddComponentParameter(49, "MinWidth", 150);
                            columnBuilder.AddComponentParameter(50, "Width", "25%");
                            columnBuilder.AddComponentParameter(51, "Caption", PhsComponentBase.CaptionFor(modelType, "Diagnosis"));
                            columnBuilder.CloseComponent();

                            columnBuilder.OpenComponent<DxGridDataColumn>(53);
                            columnBuilder.AddComponentParameter(54, "FieldName", "CollectDate");
                            columnBuilder.AddComponentParameter(55, "MinWidth", 100);
                            columnBuilder.AddComponentParameter(56, "Width", "10%");
                            columnBuilder.AddComponentParameter(57, "DisplayFormat", "MM/dd/yyyy");
                            columnBuilder.AddComponentParameter(58, "Caption", PhsComponentBase.CaptionFor(modelType, "CollectDate"));
                            columnBuilder.CloseComponent();

                            columnBuilder.OpenComponent<DxGridDataColumn>(60);
                            columnBuilder.AddComponentParameter(61, "FieldName", "PerformedDate");
                            columnBuilder.AddComponentParameter(62, "MinWidth", 100);
                            columnBuilder.AddComponentParameter(63, "Width", "10%");
                            columnBuilder.AddComponentParameter(64, "DisplayFormat", "MM/dd/yyyy");
                            columnBuilder.AddComponentParameter(65, "Caption", PhsComponentBase.CaptionFor(modelType, "PerformedDate"));
                            columnBuilder.CloseComponent();
                        }

                        columnBuilder.OpenComponent<DxGridDataColumn>(66);
                        columnBuilder.AddComponentParameter(67, "FieldName", "ResultStatus");
                        columnBuilder.AddComponentParameter(68, "MinWidth", 80);
                        columnBuilder.AddComponentParameter(69, "Width", "5%");
                        columnBuilder.AddComponentParameter(70, "Caption", PhsComponentBase.CaptionFor(modelType, "ResultStatus"));
                        columnBuilder.CloseComponent();

                        columnBuilder.OpenComponent<DxGridDataColumn>(72);
                        columnBuilder.AddComponentParameter(73, "FieldName", "SignOffStatus");
                        columnBuilder.AddComponentParameter(74, "MinWidth", 100);
                        columnBuilder.AddComponentParameter(75, "Width", "10%");
                        columnBuilder.AddComponentParameter(76, "Caption", PhsComponentBase.CaptionFor(modelType, "SignOffStatus"));
                        columnBuilder.CloseComponent();

                        // HasImages is likewise left out in the image-indexing context.
                        if (Context != LabListContext.ImageIndexing)
                        {
                            columnBuilder.OpenComponent<DxGridDataColumn>(77);
                            columnBuilder.AddComponentParameter(78, "FieldName", "HasImages");
                            columnBuilder.AddComponentParameter(79, "MinWidth", 100);
                            columnBuilder.AddComponentParameter(80, "Width", "10%");
                            columnBuilder.AddComponentParameter(81, "Caption", PhsComponentBase.CaptionFor(modelType, "HasImages"));
                            columnBuilder.CloseComponent();
                        }
                    }));
                    // Captures the grid instance for the column chooser and layout calls; the
                    // field is reassigned whenever the grid is rendered.
                    gridBuilder.AddComponentReferenceCapture(82, value => GridRef = (DxGrid)value);
                    gridBuilder.CloseComponent();
                }));
                builder.CloseComponent();
                builder.CloseElement();
            }
            else
            {
                // The permission notice shows only when the LabView pref is explicitly false; a
                // missing pref or a null dictionary yields null, which is not false, so the user
                // sees "No Labs Found", or the load failure, instead.
                var message = prefs?.GetBoolPref(PrefName.LabView) == false
                    ? "You don't have permission to view Patient Labs"
                    : LoadError ?? "No Labs Found";

                // An empty list shows a single alert whose text was chosen just above.
                builder.OpenElement(83, "div");
                builder.OpenComponent<PhsAlert>(84);
                builder.AddComponentParameter(85, "CssClass", "mt-1");
                builder.AddComponentParameter(86, "Message", message);
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        protected override int? GetUniqueId(LabFinderViewModel item)
        {
            // A null item yields no key; otherwise the key is LabId, the same field the grid uses
            // as KeyFieldName.
            if (item == null)
                return null;

            return item.LabId;
        }

        protected override async Task OnInitializedAsync()
        {
            // Prefs and the first data load run together under ShowAndInvoke, and Loading is
            // cleared only after both. The first visible render therefore already has rows or a
            // message.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {

                // Preloading prefs into memory
                prefs = (await PrefsRepo.GetMany(PrefName.LabView,
                    PrefName.LabEdit)).Result;

                await LoadData();

                Loading = false;
            });

            // Subscribed after the first load, so reloads triggered by task processing begin only
            // once initial data is in. Dispose must remove this handler.
            TaskSvc.TaskProcessed += LoadData;
        }

        public override async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var args = new LabFinderViewSearchArgsModel
                {
                    PatientId = PatientId
                };

                var labResults = await LabFinderViewRepo.Get(args);
                // A failed repository call keeps the current items, if any, and records a message
                // that is shown in place of "No Labs Found" when there are no rows to display.
                LoadError = labResults.Success ? null : "Unable to load Patient Labs";
                // On failure with an existing list, this returns before SetItems so the old rows
                // stay. A failure while Items is still null falls through and sets an empty list.
                if (!labResults.Success && Items != null)
                    return;
                var results = labResults.Success ? labResults.Result.ToList() : new List<LabFinderViewModel>();

                // For example, loaded ids 3, 5 and 7 with IdsToExclude [5] leave 3 and 7. A null
                // or empty exclusion list skips the scan.
                if (IdsToExclude?.Any() == true)
                    results.RemoveAll(x => IdsToExclude.Contains(x.LabId));

                // Newest order date comes first, and labs sharing a date are ordered by
                // Description descending. On one day, "Lipid Panel" therefore comes before "CBC".
                await SetItems(results
                    .OrderByDescending(x => x.OrderDate)
                    .ThenByDescending(x => x.Description)
                    .ToList());
            });
            
            // Runs after ShowAndInvoke, also on the early-return path, because Blazor does not
            // re-render on its own when LoadData is called from the TaskProcessed event.
            StateHasChanged();
        }

        /// <summary>
        /// The grid calls this for the elements it customizes. A row whose ShouldUseAltTextColor
        /// value is true gets the alert text class; false, null or a missing grid gets an empty
        /// class.
        /// </summary>
        private void GetRowColor(DevExpress.Blazor.GridCustomizeElementEventArgs e)
        {
            // Alerts
            if (e != null) e.CssClass = (bool?)e.Grid?.GetRowValue(e.VisibleIndex, "ShouldUseAltTextColor") == true
                ? "phs-alert-text-color"
                : "";
        }

        public void Dispose()
        {
            // Without this, the task service would keep a reference to this component and keep
            // calling LoadData after it leaves the page.
            TaskSvc.TaskProcessed -= LoadData;
        }
    }
}
