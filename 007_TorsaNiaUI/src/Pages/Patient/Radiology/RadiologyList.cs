/*
 * Shows a patient's active radiology orders in a DevExpress grid, built by hand in BuildRenderTree
 * and wrapped in a GridConfigControl that can save and restore the grid layout. LoadData fetches
 * the rows, removes any ids listed in IdsToExclude, sorts them newest first and passes them to the
 * base class through SetItems. A reload runs when a new PatientId arrives and each time TaskSvc
 * raises TaskProcessed. The grid reference captured during rendering is the one the layout
 * delegates and the row colouring act on, and the loading flag keeps the empty-result alert hidden
 * while a fetch is in progress.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Radiology
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls;
    using TorsaNia.UI.Code.Data.Encounter.Radiologies;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Code.Dialogs;
    using TorsaNia.UI.Code.Tasks;
    using TorsaNia.UI.Pages.Admin;
    using TorsaNia.UI.Shared;
    using System;
    using System.Threading.Tasks;
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using Blazored.Modal;
    using Blazored.Modal.Services;
    using System.Collections.Generic;
    using System.Linq;
    using TorsaNia.UI.Code.Config;
    using Blazored.LocalStorage;

    #pragma warning restore 1591

    /// <summary>
    /// Grid component for radiology finder rows; selection, paging and item storage come from the
    /// selectable grid base, and IDisposable is used to detach the TaskSvc event handler.
    /// </summary>
    public class RadiologyList : CyvirenSelectableGridBase<RadiologyFinderViewModel>, IDisposable
    {
        /// <summary>
        /// True only while LoadData's fetch is running; while it is set and there are no items,
        /// BuildRenderTree renders nothing in place of the "no orders" alert.
        /// </summary>
        private bool loading;

        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public RadListContext Context { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Radiology ids to leave out of the list after each fetch; null or empty means nothing is
        /// removed.
        /// </summary>
        [Parameter]
        public List<int?> IdsToExclude { get; set; }

        [Inject]
        private TaskSvc TaskSvc { get; set; }

        [Inject]
        private LayoutConfigSvc GridConfigSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }

        [Inject]
        private IRadiologyRepo RadRepo { get; set; }

        [Inject]
        private IRadiologyFinderViewRepo RadiologyFinderViewRepo { get; set; }

        /// <summary>
        /// Builds the markup in code, so every frame's sequence number is a fixed literal and must
        /// stay tied to its position in the code, because the renderer matches frames between
        /// renders by these numbers; gaps in the numbering do no harm.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100 mt-1");
            // A null Items fails the "> 0" test just like an empty list, so both fall through to
            // the alert branch.
            if (Items?.Count > 0)
            {
                var t = typeof(RadiologyFinderViewModel);
                builder.OpenComponent<GridConfigControl>(2);
                // The delegates passed to GridConfigControl read GridRef only when they are
                // invoked, by which time the reference capture below has set it.
                builder.AddComponentParameter(3, "ShowColumnChooser", new Action(() => GridRef.ShowColumnChooser()));
                builder.AddComponentParameter(4, "PrefName", PrefName.PatientRadiologyListLayoutPA);
                builder.AddComponentParameter(5, "PageSize", PageSize);
                builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
                builder.AddComponentParameter(7, "GetGridLayout", new Func<GridPersistentLayout>(() => GridRef?.SaveLayout()));
                // Layouts are saved and loaded under this list's own preference name, so a saved
                // layout applies only to this grid.
                builder.AddComponentParameter(8, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, l => GridRef?.LoadLayout(l)));
                builder.AddAttribute(9, "ChildContent", (RenderFragment)(gridBuilder =>
                {
                    gridBuilder.OpenComponent<DxGrid>(10);
                    gridBuilder.AddComponentParameter(11, "Data", Items);
                    // The key field matches GetUniqueId, so the grid and the base class identify a
                    // row by the same RadiologyId.
                    gridBuilder.AddComponentParameter(12, "KeyFieldName", "RadiologyId");
                    gridBuilder.AddComponentParameter(13, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(GetRowColor));
                    // In read-only use, clicking a row does not select it.
                    gridBuilder.AddComponentParameter(14, "AllowSelectRowByClick", !ReadOnly);
                    gridBuilder.AddComponentParameter(15, "PageIndex", GridPageIndex);
                    gridBuilder.AddComponentParameter(16, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                    gridBuilder.AddComponentParameter(17, "SelectedDataItem", SelectedItem);
                    gridBuilder.AddComponentParameter(18, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SetSelectedDataItem));
                    gridBuilder.AddComponentParameter(19, "PageSize", PageSize);
                    // Reordering, resizing and sorting columns are allowed only while the layout
                    // service is in config mode; in all other cases the grid's column layout is
                    // fixed.
                    gridBuilder.AddComponentParameter(20, "AllowColumnReorder", GridConfigSvc.IsConfigMode);
                    gridBuilder.AddComponentParameter(21, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
                    gridBuilder.AddComponentParameter(22, "AllowSort", GridConfigSvc.IsConfigMode);
                    gridBuilder.AddAttribute(23, "Columns", (RenderFragment)(colBuilder =>
                    {
                        colBuilder.OpenComponent<DxGridDataColumn>(24);
                        colBuilder.AddComponentParameter(25, "FieldName", "TestDate");
                        // A fixed month/day/year pattern, unlike the "g" columns below, which
                        // follow the current culture's short date and time format.
                        colBuilder.AddComponentParameter(26, "DisplayFormat", "MM/dd/yyyy");
                        colBuilder.AddComponentParameter(27, "MinWidth", 100);
                        colBuilder.AddComponentParameter(28, "Caption", CyvirenComponentBase.CaptionFor(t, "TestDate"));
                        colBuilder.CloseComponent();

                        colBuilder.OpenComponent<DxGridDataColumn>(30);
                        colBuilder.AddComponentParameter(31, "FieldName", "Description");
                        colBuilder.AddComponentParameter(32, "MinWidth", 150);
                        colBuilder.AddComponentParameter(33, "Caption", CyvirenComponentBase.CaptionFor(t, "Description"));
                        colBuilder.CloseComponent();

                        colBuilder.OpenComponent<DxGridDataColumn>(35);
                        colBuilder.AddComponentParameter(36, "FieldName", "Code");
                        colBuilder.AddComponentParameter(37, "Width", "5rem");
                        colBuilder.AddComponentParameter(38, "Caption", CyvirenComponentBase.CaptionFor(t, "Code"));
                        colBuilder.CloseComponent();

                        colBuilder.OpenComponent<DxGridDataColumn>(40);
                        colBuilder.AddComponentParameter(41, "FieldName", "OrderingProviderDisplayName");
                        colBuilder.AddComponentParameter(42, "MinWidth", 100);
                        colBuilder.AddComponentParameter(43, "Caption", "Ordering Provider");
                        colBuilder.CloseComponent();

                        // In the image indexing context the diagnosis, completion and encounter
                        // columns are left out; because PatientWP is the enum's first member and
                        // so its default, a caller that does not set Context gets the full set of
                        // columns.
                        if (Context != RadListContext.ImageIndexing)
                        {
                            colBuilder.OpenComponent<DxGridDataColumn>(44);
                            colBuilder.AddComponentParameter(45, "FieldName", "Diagnosis");
                            colBuilder.AddComponentParameter(46, "MinWidth", 100);
                            colBuilder.AddComponentParameter(47, "Caption", CyvirenComponentBase.CaptionFor(t, "Diagnosis"));
                            colBuilder.CloseComponent();

                            colBuilder.OpenComponent<DxGridDataColumn>(49);
                            colBuilder.AddComponentParameter(50, "FieldName", "CompletedDate");
                            colBuilder.AddComponentParameter(51, "MinWidth", 100);
                            colBuilder.AddComponentParameter(52, "Caption", CyvirenComponentBase.CaptionFor(t, "CompletedDate"));
                            colBuilder.AddComponentParameter(53, "DisplayFormat", "g");
                            colBuilder.CloseComponent();

                            colBuilder.OpenComponent<DxGridDataColumn>(55);
                            colBuilder.AddComponentParameter(56, "FieldName", "CompletedBy");
                            colBuilder.AddComponentParameter(57, "MinWidth", 100);
                            colBuilder.AddComponentParameter(58, "Caption", CyvirenComponentBase.CaptionFor(t, "CompletedBy"));
                            colBuilder.CloseComponent();
                        }

                        colBuilder.OpenComponent<DxGridDataColumn>(59);
                        colBuilder.AddComponentParameter(60, "FieldName", "HasNotes");
                        colBuilder.AddComponentParameter(61, "Width", "50");
                        colBuilder.AddComponentParameter(62, "TextAlignment", GridTextAlignment.Center);
                        colBuilder.AddComponentParameter(63, "Caption", CyvirenComponentBase.CaptionFor(t, "HasNotes"));
                        colBuilder.AddAttribute(64, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
                        {
                            // Notes show as a clickable "Yes" link that opens the note's HTML in a
                            // dialog, and as a plain "No" otherwise.
                            if (context.DataItem is RadiologyFinderViewModel ctx)
                            {
                                if (ctx.HasNotes)
                                {
                                    cellBuilder.OpenComponent<CyvirenNavLink>(65);
                                    cellBuilder.AddComponentParameter(66, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowNote(ctx.NoteAsHtml)));
                                    cellBuilder.AddAttribute(67, "ChildContent", (RenderFragment)(linkBuilder => linkBuilder.AddMarkupContent(68, "Yes")));
                                    cellBuilder.CloseComponent();
                                }
                                else
                                {
                                    cellBuilder.AddMarkupContent(69, "<span>No</span>");
                                }
                            }
                        }));
                        colBuilder.CloseComponent();

                        if (Context != RadListContext.ImageIndexing)
                        {
                            colBuilder.OpenComponent<DxGridDataColumn>(70);
                            colBuilder.AddComponentParameter(71, "FieldName", "HasImages");
                            colBuilder.AddComponentParameter(72, "Width", "50");
                            colBuilder.AddComponentParameter(73, "TextAlignment", GridTextAlignment.Center);
                            colBuilder.AddComponentParameter(74, "Caption", CyvirenComponentBase.CaptionFor(t, "HasImages"));
                            colBuilder.AddAttribute(75, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
                            {
                                if (context.DataItem is RadiologyFinderViewModel item)
                                {
                                    // HasImages is a string flag, and only an exact "Y" shows Yes;
                                    // "y", an empty string or null all show No.
                                    if (item.HasImages == "Y")
                                    {
                                        cellBuilder.AddMarkupContent(76, "<span>Yes</span>");
                                    }
                                    else
                                    {
                                        cellBuilder.AddMarkupContent(77, "<span>No</span>");
                                    }
                                }
                            }));
                            colBuilder.CloseComponent();

                            colBuilder.OpenComponent<DxGridDataColumn>(79);
                            colBuilder.AddComponentParameter(80, "FieldName", "EncounterDate");
                            colBuilder.AddComponentParameter(81, "MinWidth", 100);
                            colBuilder.AddComponentParameter(82, "Caption", CyvirenComponentBase.CaptionFor(t, "EncounterDate"));
                            colBuilder.AddComponentParameter(83, "DisplayFormat", "g");
                            colBuilder.CloseComponent();
                        }

                        colBuilder.OpenComponent<DxGridDataColumn>(84);
                        colBuilder.AddComponentParameter(85, "FieldName", "SignOffStatus");
                        colBuilder.AddComponentParameter(86, "MinWidth", 100);
                        colBuilder.AddComponentParameter(87, "Caption", CyvirenComponentBase.CaptionFor(t, "SignOffStatus"));
                        colBuilder.CloseComponent();

                        colBuilder.OpenComponent<DxGridDataColumn>(89);
                        colBuilder.AddComponentParameter(90, "FieldName", "RadiologyId");
                        colBuilder.AddComponentParameter(91, "MinWidth", 100);
                        colBuilder.AddComponentParameter(92, "Caption", CyvirenComponentBase.CaptionFor(t, "RadiologyId"));
                        colBuilder.CloseComponent();
                    }));
                    // Stores the DxGrid instance so the layout delegates above can reach it.
                    gridBuilder.AddComponentReferenceCapture(93, value => GridRef = (DxGrid)value);
                    gridBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
            else if (!loading)
            {
                builder.OpenElement(94, "div");
                builder.OpenComponent<CyvirenAlert>(95);
                builder.AddComponentParameter(96, "Message", "No Radiology Orders Found");
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// A null item gives a null id in place of an exception.
        /// </summary>
        protected override int? GetUniqueId(RadiologyFinderViewModel item) => item?.RadiologyId;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Every processed task triggers a full reload; Dispose removes this handler.
            TaskSvc.TaskProcessed += LoadData;
        }

        /// <summary>
        /// Reacts to PatientId before the base class applies the parameters. For example, a parent
        /// re-rendering with PatientId 5 while it is already 5 triggers no fetch, but a change from
        /// 5 to 7 reloads once.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var prm in parameters)
            {
                switch (prm.Name)
                {
                    case "PatientId":
                        if ((int?)prm.Value != PatientId)
                        {
                            // Assigned here, ahead of base.SetParametersAsync, so the search that
                            // LoadData builds already uses the new id.
                            PatientId = (int?)prm.Value;
                            LoadData();
                        }
                        break;
                }
            }
            return base.SetParametersAsync(parameters);
        }

        public override async Task LoadData()
        {
            // The fetch, filter and sort all run inside the processing service's ShowAndInvoke
            // call, and the component re-renders only after that call completes.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                loading = true;
                // Only active orders for the current patient are requested; a null PatientId is
                // passed through to the search as it is.
                var search = new RadiologySearchArgsModel() { PatientId = PatientId, ActiveOnly = true };

                var rslt = await RadiologyFinderViewRepo.Get(search);
                // A failed lookup is treated as an empty result, which leads to the "No Radiology
                // Orders Found" alert and no error message.
                var data = rslt.Success ? rslt.Result.ToList() : new List<RadiologyFinderViewModel>();

                // The null-conditional together with "?? false" skips the filter when IdsToExclude
                // is null or empty.
                if (IdsToExclude?.Any() ?? false)
                {
                    data.RemoveAll(x => IdsToExclude.Contains(x.RadiologyId));
                }

                // Newest TestDate first; when dates are equal, Description is compared in reverse,
                // so "Knee" comes before "Chest".
                await SetItems(data.OrderByDescending(x => x.TestDate).ThenByDescending(x => x.Description).ToList());
                loading = false;
            });

            StateHasChanged();
        }

        /// <summary>
        /// Marks a row with the alert text class when its CompletedDate is null, meaning the order
        /// is not yet completed; other rows get an empty class.
        /// </summary>
        private void GetRowColor(GridCustomizeElementEventArgs e)
        {
            // The column chooser element carries no row, so it is left unstyled.
            if (e is null || e.ElementType == GridElementType.ColumnChooser)
            {
                return;
            }

            // Reads the value through the grid by visible row index, so the result follows the
            // grid's current paging and sorting.
            var compDate = (DateTime?)e.Grid?.GetRowValue(e.VisibleIndex, "CompletedDate");
            e.CssClass = compDate is null ? "cyviren-alert-text-color" : "";
        }

        private async Task ShowNote(string note)
        {
            // Shows the note in a small OK dialog; the third argument is passed as true, matching
            // the note's HTML form.
            await DlgSvc.ShowOkDlg(note, "Note", true, ModalDlgSizes.Small);
        }


        /// <summary>
        /// Selects which set of columns the list shows.
        /// </summary>
        public enum RadListContext
        {
            PatientWP,
            ImageIndexing
        }

        /// <summary>
        /// Detaching the handler stops TaskSvc from keeping this component alive and from calling
        /// LoadData on it after it has been removed.
        /// </summary>
        public void Dispose()
        {
            TaskSvc.TaskProcessed -= LoadData;
        }
    }
}
