/*
 * Shows a selectable grid of lab results for one lab, fetched from ILabResultRepo and sorted
 * newest first. Entity preferences loaded once at initialization gate the add button and the
 * per-row View/Edit, Delete and Publish actions. A LabId change seen in SetParametersAsync starts
 * LoadData, and a version counter lets only the latest fetch write Items. After each action the
 * service call completes and the list reloads. With HideActions set, the command bar is left out
 * and result dates render as plain text instead of links, so the list can serve as a picker.
 * Rendering shows the grid when Items has rows, a "No Results" alert when it is empty and not
 * loading, and nothing while the first fetch runs.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Lab;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    public class LabResultsList : CyvirenSelectableGridBase<LabResultModel>
    {
        [Inject]
        LayoutConfigSvc? GridConfigSvc { get; set; }

        [Inject]
        ICachedPrefRepo? PrefsRepo { get; set; }

        [Inject]
        ILabResultRepo? LabResultRepo { get; set; }

        [Inject]
        LabResultActionSvc? LabResultSvc { get; set; }

        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public int? LabId { get; set; }

        [Parameter]
        public bool HideActions { get; set; }

        /// <summary>
        /// Null until OnInitializedAsync completes. Every use falls back to false, so add, view,
        /// delete and publish stay disabled until preferences arrive.
        /// </summary>
        private EntityPrefDictionary? prefs;

        /// <summary>
        /// True while a fetch is in flight. It keeps the "No Results" alert from flashing before
        /// data arrives.
        /// </summary>
        private bool loading = false;

        /// <summary>
        /// Incremented on every LoadData call so that a slower, older fetch can recognise it has
        /// been superseded and discard its rows.
        /// </summary>
        private int loadVersion;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!HideActions)
            {
                builder.OpenComponent<CommandContainer>(0);
                builder.AddComponentParameter(1, "CssClass", "mb-2 mt-1");
                builder.AddAttribute(2, "ChildContent", (RenderFragment)(commands =>
                {
                    commands.OpenComponent<DxButton>(3);
                    commands.AddComponentParameter(4, "Text", "Add Lab Result");
                    commands.AddComponentParameter(5, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, AddResult));
                    commands.AddComponentParameter(6, "Enabled", prefs?.CanAdd ?? false);
                    commands.CloseComponent();
                }));
                builder.CloseComponent();
            }

            // Null Items makes this comparison false, so a list that was never loaded falls
            // through to the alert branch just like an empty one.
            if (Items?.Count > 0)
            {
                var resultType = typeof(LabResultModel);

                builder.OpenComponent<GridConfigControl>(7);
                // These lambdas read GridRef when invoked, not when built, because GridRef is only
                // captured once the grid has rendered.
                builder.AddComponentParameter(8, "ShowColumnChooser", new Action(() => GridRef.ShowColumnChooser()));
                builder.AddComponentParameter(9, "PrefName", PrefName.PatientLabResultListLayoutPA);
                builder.AddComponentParameter(10, "PageSize", PageSize);
                builder.AddComponentParameter(11, "PageIndex", GridPageIndex);
                builder.AddComponentParameter(12, "GetGridLayout", new Func<GridPersistentLayout>(() => GridRef?.SaveLayout()));
                builder.AddComponentParameter(13, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, new Action<GridPersistentLayout>(layout => GridRef?.LoadLayout(layout))));
                builder.AddComponentParameter(14, "HideCommandColumn", HideActions);
                builder.AddAttribute(15, "ChildContent", (RenderFragment)(config =>
                {
                    config.OpenComponent<DxGrid>(16);
                    config.AddComponentParameter(17, "Data", Items);
                    config.AddComponentParameter(18, "KeyFieldName", "LabResultId");
                    config.AddComponentParameter(19, "AllowSelectRowByClick", true);
                    config.AddComponentParameter(20, "PageSize", PageSize);
                    config.AddComponentParameter(21, "PageIndex", GridPageIndex);
                    config.AddComponentParameter(22, "PageIndexChanged", EventCallback.Factory.Create<int>(this, new Func<int, Task>(SetPageIndexAndClearSelection)));
                    config.AddComponentParameter(23, "SelectedDataItem", SelectedItem);
                    config.AddComponentParameter(24, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, new Func<object, Task>(SetSelectedDataItem)));
                    // Column resizing and sorting are only allowed while the layout service is in
                    // config mode; otherwise the saved layout is shown as is.
                    config.AddComponentParameter(25, "ColumnResizeMode", GridConfigSvc!.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
                    config.AddComponentParameter(26, "AllowSort", GridConfigSvc!.IsConfigMode);
                    config.AddAttribute(27, "Columns", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<DxGridCommandColumn>(28);
                        columns.AddComponentParameter(29, "NewButtonVisible", false);
                        columns.AddComponentParameter(30, "Caption", "Actions");
                        columns.AddComponentParameter(31, "Width", "100px");
                        columns.AddComponentParameter(32, "ShowInColumnChooser", false);
                        columns.AddAttribute(33, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
                        {
                            // Rows that are not LabResultModel get an empty actions cell.
                            if (context.DataItem is LabResultModel result)
                            {
                                cell.OpenElement(34, "div");
                                cell.AddAttribute(35, "class", "h-100 d-flex align-items-center w-auto");
                                cell.OpenComponent<CyvirenDropDownButton>(36);
                                cell.AddComponentParameter(37, "Text", "Actions");
                                cell.AddComponentParameter(38, "SizeMode", SizeMode.Small);
                                cell.AddAttribute(39, "ChildContent", (RenderFragment)(menu =>
                                {
                                    menu.OpenComponent<DxContextMenuItem>(40);
                                    menu.AddComponentParameter(41, "IconCssClass", "oi oi-pencil ");
                                    menu.AddComponentParameter(42, "Text", "View/Edit");
                                    menu.AddComponentParameter(43, "Enabled", prefs?.CanView ?? false);
                                    // result is captured per row, so each menu acts on its own
                                    // row. The id is assumed present for any result returned by
                                    // the repository.
                                    menu.AddComponentParameter(44, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => OpenEditor(result.LabResultId!.Value))));
                                    menu.CloseComponent();

                                    menu.OpenComponent<DxContextMenuItem>(46);
                                    menu.AddComponentParameter(47, "IconCssClass", "oi oi-trash");
                                    menu.AddComponentParameter(48, "Text", "Delete");
                                    menu.AddComponentParameter(49, "Enabled", prefs?.CanDelete ?? false);
                                    menu.AddComponentParameter(50, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => DoDelete(result))));
                                    menu.CloseComponent();

                                    menu.OpenComponent<DxContextMenuItem>(52);
                                    menu.AddComponentParameter(53, "Text", LabResultSvc!.GetPublishText(result));
                                    menu.AddComponentParameter(54, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Func<Task>(() => TogglePublish(result))));
                                    // Gated by CanEdit here, and TogglePublish checks CanEdit
                                    // again.
                                    menu.AddComponentParameter(55, "Enabled", prefs?.CanEdit ?? false);
                                    menu.AddComponentParameter(56, "BeginGroup", true);
                                    menu.CloseComponent();
                                }));
                                cell.CloseComponent();
                                cell.CloseElement();
                            }
                        }));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(58);
                        columns.AddComponentParameter(59, "Caption", "Result Date");
                        columns.AddComponentParameter(60, "MinWidth", 165);
                        columns.AddComponentParameter(61, "ShowInColumnChooser", false);
                        columns.AddAttribute(62, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                        {
                            var model = context.DataItem as LabResultModel;
                            var url = UrlMgr.PatientWP.Labs.ViewResult(PatientId, model?.LabResultId, default(int?));

                            // In picker mode the date is plain text, so clicking the cell selects
                            // the row instead of navigating away to the result view.
                            if (HideActions)
                            {
                                cell.OpenElement(63, "div");
                                cell.AddContent(64, GetResultText(model!));
                                cell.CloseElement();
                                return;
                            }

                            cell.OpenComponent<NavLink>(65);
                            cell.AddComponentParameter(66, "href", url);
                            cell.AddAttribute(67, "ChildContent", (RenderFragment)(link =>
                            {
                                link.AddContent(68, GetResultText(model!));
                            }));
                            cell.CloseComponent();
                        }));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(70);
                        columns.AddComponentParameter(71, "FieldName", "LabResultStatus");
                        columns.AddComponentParameter(72, "MinWidth", 100);
                        // Captions for these bound columns come from CaptionFor on the model type,
                        // so they follow the model's metadata rather than literals.
                        columns.AddComponentParameter(73, "Caption", CyvirenComponentBase.CaptionFor(resultType, "LabResultStatus"));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(75);
                        columns.AddComponentParameter(76, "FieldName", "SignOffStatusText");
                        columns.AddComponentParameter(77, "MinWidth", 100);
                        columns.AddComponentParameter(78, "Caption", CyvirenComponentBase.CaptionFor(resultType, "SignOffStatusText"));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(80);
                        columns.AddComponentParameter(81, "FieldName", "PublishedToPortalText");
                        columns.AddComponentParameter(82, "MinWidth", 80);
                        columns.AddComponentParameter(83, "Caption", "Published To Portal");
                        columns.CloseComponent();
                    }));
                    config.AddComponentReferenceCapture(84, value => GridRef = (DxGrid)value);
                    config.CloseComponent();
                }));
                builder.CloseComponent();
                return;
            }

            if (!loading)
            {
                builder.OpenElement(85, "div");
                builder.AddAttribute(86, "class", "mt-2");
                builder.OpenComponent<CyvirenAlert>(87);
                builder.AddComponentParameter(88, "Message", "No Results");
                builder.CloseComponent();
                builder.CloseElement();
            }
        }

        /// <summary>
        /// A row's identity is its LabResultId. A null item, or a result without an id, yields
        /// null.
        /// </summary>
        protected override int? GetUniqueId(LabResultModel? item)
        {
            if (item == null)
            {
                return null;
            }
            return item.LabResultId;
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Runs inside ProcessingSvc.ShowAndInvoke. Preferences are fetched once per
                // component instance, not on every LabId change.
                prefs = (await PrefsRepo!.ForEntity(LabResultModelBase.EntityName)).Result;
            });
        }

        /// <summary>
        /// LabId changes are caught before the base applies parameters, so a new lab triggers a
        /// reload only when the value differs. LoadData is started here and awaited after the base
        /// applies parameters. It sets loading and calls StateHasChanged when its fetch completes.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            Task? pendingLoad = null;

            // Only LabId is inspected here. Every parameter, LabId included, is still applied by
            // the base call below.
            foreach (var param in parameters)
            {
                switch (param.Name)
                {
                    case nameof(LabId):
                        var labId = (int?)param.Value;

                        // A load starts only on a real change. A parent re-render that passes the
                        // same LabId does not refetch, and an initial null LabId triggers no load
                        // at all, which leaves Items null and shows "No Results".
                        if (labId != LabId)
                        {
                            // Set before LoadData runs, because LoadData reads LabId and builds
                            // its search arguments synchronously, before its first await. Without
                            // this line, the load would still query the old lab.
                            LabId = (int?)param.Value;
                            // Not awaited yet, so the base applies the remaining parameters while
                            // the fetch is in flight.
                            pendingLoad = LoadData();
                        }
                        break;
                }
            }

            await base.SetParametersAsync(parameters);

            if (pendingLoad != null)
            {
                // Awaiting afterwards surfaces any fetch exception to the renderer and holds the
                // parameter cycle open until the rows are loaded.
                await pendingLoad;
            }
        }

        public override async Task LoadData()
        {
            loading = true;
            // The version is captured per call. For example, lab A's load gets 1 and a switch to
            // lab B gets 2. If A's fetch returns last, 1 ≠ 2, so it exits without touching Items,
            // and loading stays true until B's fetch finishes.
            var version = ++loadVersion;

            if (LabId.HasValue)
            {
                var searchArgs = new LabResultSearchArgsModel()
                {
                    LabId = LabId,
                };

                var repo_res = await LabResultRepo!.Get(searchArgs);

                if (version != loadVersion)
                {
                    return;
                }

                // Nullable dates sort as smallest, so descending order puts dated results newest
                // first and results without a date last.
                Items = repo_res.Result.OrderByDescending(r => r.ResultDate).ToList();
            }
            else
            {
                // Without a lab there is nothing to fetch. The empty list hides the grid and shows
                // the alert.
                Items = new List<LabResultModel>();
            }
            loading = false;
            // Needed because LoadData is also called from action handlers and SetParametersAsync
            // after asynchronous work, not only from a render event.
            StateHasChanged();
        }

        private async Task AddResult()
        {
            // Requires LabId to have a value. The add button is only rendered when actions are
            // shown.
            var res = await LabResultSvc!.AddResult(PatientId, LabId!.Value);

            await LoadData();

            if (res is not null)
            {
                // Find returns null if the new id is not in the reloaded rows, and that null is
                // passed straight to SelectDataItem.
                GridRef.SelectDataItem(Items.Find(x => x.LabResultId == res.LabResultId));
            }
        }

        private string GetResultText(LabResultModel labResult)
        {
            if (!labResult.ResultDate.HasValue)
            {
                return "No Result Date";
            }

            // Formatted with the current culture: month/day/four-digit year, then a 12-hour time
            // with an AM/PM designator.
            return labResult.ResultDate.Value.ToString("MM/dd/yyyy hh:mm tt");
        }

        private async Task OpenEditor(int labResId)
        {
            // Reloads whenever the editor returns, whether or not anything was saved.
            await LabResultSvc!.OpenEditor(PatientId, labResId);
            await LoadData();
        }

        private async Task DoDelete(LabResultModel model)
        {
            // Reloads only when the service reports that the delete happened, so a cancelled
            // delete leaves the grid and its selection untouched.
            if(await LabResultSvc!.DoDelete(model))
            {
                await LoadData();
            }
        }

        private string GetPublishText(LabResultModel labResult)
        {
            // A null PublishedToPortal counts as unpublished and yields "Publish".
            if (!labResult.PublishedToPortal.GetValueOrDefault())
            {
                return "Publish";
            }
            return "Un-Publish";
        }

        public async Task TogglePublish(LabResultModel labResult)
        {
            // The permission is rechecked because this method is public and can be called without
            // going through the disabled menu item. Missing preferences also return here.
            if (!(prefs?.CanEdit ?? false))
            {
                return;
            }
            await LabResultSvc!.TogglePublish(labResult);
            await LoadData();
        }
    }
}
