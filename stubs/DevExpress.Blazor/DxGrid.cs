// Stand-in for DevExpress.Blazor: DxGrid shows Data in an HTML table with sorting, grouping, paging, selection, editing and a persistent layout.
using System.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public class DxGrid : DxComponentBase
    {
        [Inject] private IServiceProvider Services { get; set; }

        [Parameter] public object Data { get; set; }
        [Parameter] public RenderFragment Columns { get; set; }
        [Parameter] public string KeyFieldName { get; set; }
        [Parameter] public int PageSize { get; set; } = 10;
        [Parameter] public int PageIndex { get; set; }
        [Parameter] public EventCallback<int> PageIndexChanged { get; set; }
        [Parameter] public bool PagerVisible { get; set; } = true;
        [Parameter] public bool ShowAllRows { get; set; }
        [Parameter] public bool AllowSort { get; set; } = true;
        /// <summary>
        /// AllowGroup is not read, and this stub offers no way to group from the UI: grouping comes
        /// only from each column's GroupIndex. In DevExpress, AllowGroup lets users group by a
        /// column.
        /// </summary>
        [Parameter] public bool AllowGroup { get; set; }
        [Parameter] public bool ShowGroupedColumns { get; set; }
        [Parameter] public bool AutoExpandAllGroupRows { get; set; }
        /// <summary>
        /// AllowColumnReorder, ColumnResizeMode, FilterMenuButtonDisplayMode and
        /// CustomizeFilterMenu are accepted but never read here. The stub has no drag reordering,
        /// no column resizing and no filter menu, all of which the DevExpress grid offers.
        /// </summary>
        [Parameter] public bool AllowColumnReorder { get; set; }
        [Parameter] public GridColumnResizeMode ColumnResizeMode { get; set; }
        [Parameter] public bool TextWrapEnabled { get; set; } = true;
        [Parameter] public bool ShowFilterRow { get; set; }
        [Parameter] public GridFilterMenuButtonDisplayMode FilterMenuButtonDisplayMode { get; set; }
        [Parameter] public Action<GridCustomizeFilterMenuEventArgs> CustomizeFilterMenu { get; set; }
        [Parameter] public bool AllowSelectRowByClick { get; set; }
        [Parameter] public GridSelectionMode SelectionMode { get; set; } = GridSelectionMode.Multiple;
        [Parameter] public object SelectedDataItem { get; set; }
        [Parameter] public EventCallback<object> SelectedDataItemChanged { get; set; }
        [Parameter] public IReadOnlyList<object> SelectedDataItems { get; set; }
        [Parameter] public EventCallback<IReadOnlyList<object>> SelectedDataItemsChanged { get; set; }
        [Parameter] public bool FocusedRowEnabled { get; set; }
        [Parameter] public EventCallback<GridFocusedRowChangedEventArgs> FocusedRowChanged { get; set; }
        [Parameter] public Action<GridCustomizeElementEventArgs> CustomizeElement { get; set; }
        [Parameter] public Action<GridCustomSortEventArgs> CustomSort { get; set; }
        [Parameter] public Action<GridCustomizeCellDisplayTextEventArgs> CustomizeCellDisplayText { get; set; }
        [Parameter] public GridEditMode EditMode { get; set; }
        [Parameter] public GridEditNewRowPosition EditNewRowPosition { get; set; }
        [Parameter] public bool EditFormButtonsVisible { get; set; } = true;
        [Parameter] public RenderFragment<GridEditFormTemplateContext> EditFormTemplate { get; set; }
        [Parameter] public EventCallback<GridEditStartEventArgs> EditStart { get; set; }
        [Parameter] public EventCallback<GridCustomizeEditModelEventArgs> CustomizeEditModel { get; set; }
        [Parameter] public EventCallback<GridEditModelSavingEventArgs> EditModelSaving { get; set; }
        [Parameter] public EventCallback<GridEditCancelingEventArgs> EditCanceling { get; set; }
        [Parameter] public Func<GridPersistentLayoutEventArgs, Task> LayoutAutoSaving { get; set; }

        private readonly List<DxGridColumn> columns = new();
        private readonly List<object> selected = new();
        private readonly HashSet<string> toggledGroups = new();
        private List<Row> rows = new();
        private object focused;
        private bool editing, editIsNew, chooserOpen;
        private object editItem, editModel;
        private EditContext editContext;
        private int pageIndex;
        private IReadOnlyList<object> lastSelectedItems;
        private object lastSelectedItem;

        private sealed class Row
        {
            public object Item;
            public bool IsGroup;
            public int Level;
            public string GroupKey;
            public object GroupValue;
            public DxGridDataColumn GroupColumn;
            public bool Expanded;
        }

        #region Columns
        internal void AddColumn(DxGridColumn column)
        {
            if (columns.Contains(column)) return;
            column.Order = columns.Count;
            columns.Add(column);
            Refresh();
        }

        internal void RemoveColumn(DxGridColumn column)
        {
            if (columns.Remove(column)) Refresh();
        }

        internal void ColumnChanged() => Refresh();

        /// <summary>
        /// A filter change resets the page and rebuilds the rows but does not raise
        /// LayoutAutoSaving, while sorting, paging and the column chooser do. DevExpress also saves
        /// the layout after the filter changes.
        /// </summary>
        internal void FilterChanged()
        {
            pageIndex = 0;
            Refresh();
        }

        private IEnumerable<DxGridDataColumn> DataColumns => columns.OfType<DxGridDataColumn>();

        private List<DxGridDataColumn> GroupColumns => DataColumns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();

        private List<DxGridColumn> ShownColumns
        {
            get
            {
                var grouped = GroupColumns;
                return columns.Where(c => c.IsVisible && !(c is DxGridDataColumn d && grouped.Contains(d) && !ShowGroupedColumns))
                    .OrderBy(c => c.Order).ToList();
            }
        }

        internal string CustomizeText(DxGridDataColumn column, object item, object value, string text, int visibleIndex)
        {
            if (CustomizeCellDisplayText == null) return text;
            var args = new GridCustomizeCellDisplayTextEventArgs { Grid = this, FieldName = column.FieldName, Value = value, DataItem = item, VisibleIndex = visibleIndex, DisplayText = text };
            CustomizeCellDisplayText(args);
            return args.DisplayText;
        }
        #endregion

        #region Data
        private object KeyOf(object item) => string.IsNullOrEmpty(KeyFieldName) || item == null ? item : DataAccess.GetValue(item, KeyFieldName) ?? item;

        private bool SameItem(object a, object b) => ReferenceEquals(a, b) || a != null && b != null && Equals(KeyOf(a), KeyOf(b));

        private List<object> SourceItems() => Data is IEnumerable e ? e.Cast<object>().ToList() : new List<object>();

        private int Compare(DxGridDataColumn column, object a, object b)
        {
            if (column.SortMode == GridColumnSortMode.Custom && CustomSort != null)
            {
                var args = new GridCustomSortEventArgs { FieldName = column.FieldName, DataItem1 = a, DataItem2 = b, Value1 = column.ValueOf(a), Value2 = column.ValueOf(b) };
                CustomSort(args);
                if (args.Handled) return args.Result;
            }
            if (column.SortMode == GridColumnSortMode.DisplayText)
                return string.Compare(column.DisplayTextOf(a, -1), column.DisplayTextOf(b, -1), StringComparison.CurrentCultureIgnoreCase);
            var va = column.ValueOf(a);
            var vb = column.ValueOf(b);
            if (va is string sa && vb is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
            return Comparer.Default.Compare(va, vb);
        }

        private bool Matches(object item)
        {
            foreach (var column in DataColumns.Where(c => c.FilterValue != null && !(c.FilterValue is string s && s.Length == 0)))
            {
                var value = column.ValueOf(item);
                if (column.FilterValue is string text)
                {
                    if (!column.DisplayTextOf(item, -1).Contains(text, StringComparison.CurrentCultureIgnoreCase)) return false;
                }
                else if (!Equals(DataAccess.ChangeType(value, column.FilterValue.GetType()), column.FilterValue)) return false;
            }
            return true;
        }

        // Filters, sorts (grouped columns first) and groups the data into the rows the table shows.
        private void BuildRows()
        {
            var items = SourceItems().Where(Matches).ToList();
            var groups = GroupColumns;
            var sorts = groups.Select(c => (Column: c, Descending: c.CurrentSortOrder == GridColumnSortOrder.Descending))
                .Concat(DataColumns.Where(c => !groups.Contains(c) && c.CurrentSortIndex >= 0 && c.CurrentSortOrder != GridColumnSortOrder.None)
                    .OrderBy(c => c.CurrentSortIndex).Select(c => (Column: c, Descending: c.CurrentSortOrder == GridColumnSortOrder.Descending)))
                .ToList();
            if (sorts.Count > 0)
            {
                var indexed = items.Select((item, i) => (item, i)).ToList();
                indexed.Sort((x, y) =>
                {
                    foreach (var (column, descending) in sorts)
                    {
                        var r = Compare(column, x.item, y.item);
                        if (r != 0) return descending ? -r : r;
                    }
                    return x.i.CompareTo(y.i);
                });
                items = indexed.Select(x => x.item).ToList();
            }
            rows = new List<Row>();
            AddRows(items, groups, 0, "");
        }

        private void AddRows(List<object> items, List<DxGridDataColumn> groups, int level, string path)
        {
            if (level >= groups.Count)
            {
                rows.AddRange(items.Select(i => new Row { Item = i, Level = level }));
                return;
            }
            var column = groups[level];
            // Rows are grouped by the column's display text, so different values that show the
            // same text fall into one group. In DevExpress a column groups by value unless its
            // GroupInterval says otherwise.
            foreach (var group in items.GroupBy(i => column.DisplayTextOf(i, -1)))
            {
                var key = path + "/" + group.Key;
                var expanded = AutoExpandAllGroupRows != toggledGroups.Contains(key);
                rows.Add(new Row { IsGroup = true, Level = level, GroupKey = key, GroupValue = column.ValueOf(group.First()), GroupColumn = column, Expanded = expanded, Item = group.First() });
                if (expanded) AddRows(group.ToList(), groups, level + 1, key);
            }
        }

        private bool Paged => !ShowAllRows && PageSize > 0 && PageSize != int.MaxValue;
        private int PageCount => Paged ? Math.Max(1, (rows.Count + PageSize - 1) / PageSize) : 1;
        #endregion

        #region Lifecycle
        protected override void OnParametersSet()
        {
            pageIndex = PageIndex;
            // The selection follows the bound parameters whenever the caller changes them.
            if (!ReferenceEquals(SelectedDataItems, lastSelectedItems))
            {
                lastSelectedItems = SelectedDataItems;
                selected.Clear();
                if (SelectedDataItems != null) selected.AddRange(SelectedDataItems);
            }
            if (!ReferenceEquals(SelectedDataItem, lastSelectedItem))
            {
                lastSelectedItem = SelectedDataItem;
                if (SelectionMode == GridSelectionMode.Single || SelectedDataItems == null)
                {
                    selected.Clear();
                    if (SelectedDataItem != null) selected.Add(SelectedDataItem);
                }
            }
            BuildRows();
        }

        private void Refresh()
        {
            BuildRows();
            StateHasChanged();
        }

        private Task RaiseLayoutChanged() => LayoutAutoSaving?.Invoke(new GridPersistentLayoutEventArgs { Layout = SaveLayout() }) ?? Task.CompletedTask;
        #endregion

        #region Public methods
        public void Reload() => InvokeAsync(Refresh);

        public int GetVisibleRowCount() => rows.Count;

        public object GetDataItem(int visibleIndex) => visibleIndex >= 0 && visibleIndex < rows.Count && !rows[visibleIndex].IsGroup ? rows[visibleIndex].Item : null;

        public bool IsGroupRow(int visibleIndex) => visibleIndex >= 0 && visibleIndex < rows.Count && rows[visibleIndex].IsGroup;

        public object GetRowValue(int visibleIndex, string fieldName)
        {
            if (visibleIndex < 0 || visibleIndex >= rows.Count) return null;
            var row = rows[visibleIndex];
            return row.IsGroup ? (row.GroupColumn.FieldName == fieldName ? row.GroupValue : null) : DataAccess.GetValue(row.Item, fieldName);
        }

        public bool IsEditingRow(int visibleIndex) => editing && !editIsNew && visibleIndex >= 0 && visibleIndex < rows.Count && SameItem(rows[visibleIndex].Item, editItem);

        public void SelectDataItem(object dataItem, bool selected = true) => InvokeAsync(() => SelectDataItemAsync(dataItem, selected));

        public void DeselectDataItems(IEnumerable<object> dataItems) => InvokeAsync(async () =>
        {
            selected.RemoveAll(s => dataItems.Any(d => SameItem(s, d)));
            await RaiseSelectionChanged();
        });

        public void ClearSelection() => InvokeAsync(async () =>
        {
            if (selected.Count == 0) return;
            selected.Clear();
            await RaiseSelectionChanged();
        });

        public Task StartEditNewRowAsync(string fieldName = null) => InvokeAsync(async () =>
        {
            if (editing) await CancelEditAsync();
            var start = new GridEditStartEventArgs { Grid = this, IsNew = true };
            await EditStart.InvokeAsync(start);
            if (start.Cancel) return;
            var elementType = Data?.GetType().GetInterfaces().Concat(new[] { Data.GetType() })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            var model = elementType != null && elementType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(elementType) : null;
            await BeginEdit(null, model, true);
        });

        /// <summary>
        /// fieldName is not read here. In DevExpress it names the column whose editor receives
        /// focus when editing starts.
        /// </summary>
        public Task StartEditDataItemAsync(object dataItem, string fieldName = null) => InvokeAsync(async () =>
        {
            if (editing && SameItem(editItem, dataItem)) return;
            if (editing && !await Save()) return;
            var start = new GridEditStartEventArgs { Grid = this, DataItem = dataItem };
            await EditStart.InvokeAsync(start);
            if (start.Cancel) return;
            await BeginEdit(dataItem, Copy(dataItem), false);
        });

        public Task StartEditRowAsync(int visibleIndex, string fieldName = null) => StartEditDataItemAsync(GetDataItem(visibleIndex), fieldName);

        public Task SaveChangesAsync() => InvokeAsync(async () => { await Save(); });

        public Task CancelEditAsync() => InvokeAsync(async () =>
        {
            if (!editing) return;
            var args = new GridEditCancelingEventArgs { Grid = this, DataItem = editItem, EditModel = editModel, IsNew = editIsNew };
            await EditCanceling.InvokeAsync(args);
            if (args.Cancel) return;
            EndEdit();
        });

        public void ShowColumnChooser()
        {
            chooserOpen = true;
            InvokeAsync(StateHasChanged);
        }

        public GridPersistentLayout SaveLayout() => new()
        {
            PageSize = PageSize,
            PageIndex = pageIndex,
            ShowAllRows = ShowAllRows,
            Columns = new GridPersistentLayoutCollection<GridPersistentLayoutColumn>(columns.OrderBy(c => c.Order).Select((c, i) => new GridPersistentLayoutColumn
            {
                ColumnType = c.ColumnType,
                FieldName = (c as DxGridDataColumn)?.FieldName,
                Width = c.CurrentWidth,
                Visible = c.IsVisible,
                VisibleIndex = i,
                SortIndex = (c as DxGridDataColumn)?.CurrentSortIndex ?? -1,
                SortOrder = (c as DxGridDataColumn)?.CurrentSortOrder ?? GridColumnSortOrder.None,
                GroupIndex = (c as DxGridDataColumn)?.GroupIndex ?? -1,
            }))
        };

        /// <summary>
        /// Only each column's visibility, width, order and sort are restored, plus the page index.
        /// The layout's PageSize and ShowAllRows and each column's GroupIndex are ignored, unlike
        /// the DevExpress LoadLayout, which applies them.
        /// </summary>
        public void LoadLayout(GridPersistentLayout layout)
        {
            if (layout == null) return;
            foreach (var saved in layout.Columns ?? new())
            {
                var column = columns.FirstOrDefault(c => c.ColumnType == saved.ColumnType
                    && (saved.ColumnType != GridPersistentLayoutColumnType.Data || (c as DxGridDataColumn)?.FieldName == saved.FieldName));
                if (column == null) continue;
                column.LayoutVisible = saved.Visible;
                column.LayoutWidth = saved.Width;
                column.Order = saved.VisibleIndex;
                if (column is DxGridDataColumn data)
                {
                    data.LayoutSortIndex = saved.SortIndex;
                    data.LayoutSortOrder = saved.SortOrder;
                }
            }
            pageIndex = layout.PageIndex;
            InvokeAsync(Refresh);
        }
        #endregion

        #region Selection
        internal bool IsSelected(object item) => selected.Any(s => SameItem(s, item));

        internal bool AllSelected => rows.Any(r => !r.IsGroup) && rows.Where(r => !r.IsGroup).All(r => IsSelected(r.Item));

        internal async Task SelectDataItemAsync(object item, bool select)
        {
            if (item == null) return;
            if (SelectionMode == GridSelectionMode.Single && select) selected.Clear();
            selected.RemoveAll(s => SameItem(s, item));
            if (select) selected.Add(item);
            await RaiseSelectionChanged();
        }

        internal async Task SelectAllAsync(bool select)
        {
            selected.Clear();
            if (select) selected.AddRange(rows.Where(r => !r.IsGroup).Select(r => r.Item));
            await RaiseSelectionChanged();
        }

        private async Task RaiseSelectionChanged()
        {
            var items = selected.ToList();
            lastSelectedItems = items;
            lastSelectedItem = items.LastOrDefault();
            await SelectedDataItemsChanged.InvokeAsync(items);
            await SelectedDataItemChanged.InvokeAsync(items.LastOrDefault());
            StateHasChanged();
        }

        private async Task OnRowClick(Row row, int visibleIndex, MouseEventArgs e)
        {
            if (EditMode == GridEditMode.EditCell && EditModelSaving.HasDelegate && !SameItem(editItem, row.Item))
                await StartEditDataItemAsync(row.Item);
            if (FocusedRowEnabled && !SameItem(focused, row.Item))
            {
                focused = row.Item;
                await FocusedRowChanged.InvokeAsync(new GridFocusedRowChangedEventArgs { Grid = this, DataItem = row.Item, VisibleIndex = visibleIndex });
            }
            if (!AllowSelectRowByClick) return;
            if (SelectionMode == GridSelectionMode.Multiple)
                await SelectDataItemAsync(row.Item, !IsSelected(row.Item));
            else
                await SelectDataItemAsync(row.Item, true);
        }
        #endregion

        #region Editing
        private static object Copy(object item)
        {
            if (item == null || item.GetType().GetConstructor(Type.EmptyTypes) == null) return item;
            var copy = Activator.CreateInstance(item.GetType());
            foreach (var p in item.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                p.SetValue(copy, p.GetValue(item));
            return copy;
        }

        private async Task BeginEdit(object item, object model, bool isNew)
        {
            var args = new GridCustomizeEditModelEventArgs { Grid = this, DataItem = item, IsNew = isNew, EditModel = model };
            await CustomizeEditModel.InvokeAsync(args);
            editItem = item;
            editModel = args.EditModel;
            editIsNew = isNew;
            editing = true;
            editContext = editModel == null ? null : new EditContext(editModel);
            editContext?.EnableDataAnnotationsValidation(Services);
            StateHasChanged();
        }

        private async Task<bool> Save()
        {
            if (!editing) return true;
            if (editContext != null && !editContext.Validate()) return false;
            var args = new GridEditModelSavingEventArgs { Grid = this, DataItem = editItem, EditModel = editModel, IsNew = editIsNew };
            await EditModelSaving.InvokeAsync(args);
            if (args.Cancel) return false;
            EndEdit();
            return true;
        }

        private void EndEdit()
        {
            editing = false;
            editItem = editModel = null;
            editContext = null;
            Refresh();
        }
        #endregion

        #region Rendering
        private async Task SortBy(DxGridDataColumn column)
        {
            if (!(column.AllowSort ?? AllowSort) || string.IsNullOrEmpty(column.FieldName) && column.SortMode != GridColumnSortMode.Custom) return;
            var order = column.CurrentSortOrder == GridColumnSortOrder.Ascending && column.CurrentSortIndex >= 0 ? GridColumnSortOrder.Descending : GridColumnSortOrder.Ascending;
            // A header click always clears every other column's sort, so only one sort column can
            // be set from the UI. In DevExpress a Shift-click keeps the existing sorts and adds
            // the column to them.
            foreach (var other in DataColumns.Where(c => c != column))
            {
                other.LayoutSortIndex = -1;
                other.LayoutSortOrder = GridColumnSortOrder.None;
            }
            column.LayoutSortIndex = 0;
            column.LayoutSortOrder = order;
            Refresh();
            await RaiseLayoutChanged();
        }

        private async Task SetPage(int index)
        {
            pageIndex = Math.Clamp(index, 0, PageCount - 1);
            await PageIndexChanged.InvokeAsync(pageIndex);
            StateHasChanged();
            await RaiseLayoutChanged();
        }

        private async Task SetColumnVisible(DxGridColumn column, bool visible)
        {
            column.LayoutVisible = visible;
            Refresh();
            await RaiseLayoutChanged();
        }

        private void ToggleGroup(Row row)
        {
            if (!toggledGroups.Remove(row.GroupKey)) toggledGroups.Add(row.GroupKey);
            Refresh();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var shown = ShownColumns;
            pageIndex = Math.Clamp(pageIndex, 0, PageCount - 1);
            var first = Paged ? pageIndex * PageSize : 0;
            var count = Paged ? Math.Min(PageSize, Math.Max(0, rows.Count - first)) : rows.Count;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-grid", CssClass));
            AddAttributes(builder, 2);
            builder.OpenComponent<CascadingValue<DxGrid>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", Columns);
            builder.CloseComponent();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "table-responsive");
            builder.OpenElement(9, "table");
            builder.AddAttribute(10, "class", Css("table table-sm table-hover dxbl-grid-table mb-0", TextWrapEnabled ? null : "text-nowrap"));
            builder.OpenElement(11, "thead");
            builder.OpenElement(12, "tr");
            builder.AddAttribute(13, "class", "dxbl-grid-header-row");
            foreach (var column in shown)
            {
                var current = column;
                builder.OpenElement(14, "th");
                builder.SetKey(column);
                builder.AddAttribute(15, "style", column.Style());
                if (column is DxGridDataColumn data && (data.AllowSort ?? AllowSort))
                {
                    builder.AddAttribute(16, "role", "button");
                    builder.AddAttribute(17, "onclick", EventCallback.Factory.Create(this, () => SortBy(data)));
                    if (data.CurrentSortIndex >= 0 && data.CurrentSortOrder != GridColumnSortOrder.None)
                        builder.AddAttribute(18, "aria-sort", data.CurrentSortOrder == GridColumnSortOrder.Descending ? "descending" : "ascending");
                }
                builder.AddContent(19, b => current.RenderHeader(b));
                if (column is DxGridDataColumn sorted && sorted.CurrentSortIndex >= 0 && sorted.CurrentSortOrder != GridColumnSortOrder.None)
                    builder.AddContent(20, sorted.CurrentSortOrder == GridColumnSortOrder.Descending ? " ▼" : " ▲");
                builder.CloseElement();
            }
            builder.CloseElement();
            if (ShowFilterRow)
            {
                builder.OpenElement(21, "tr");
                builder.AddAttribute(22, "class", "dxbl-grid-filter-row");
                foreach (var column in shown)
                {
                    builder.OpenElement(23, "td");
                    builder.SetKey(column);
                    if (column is DxGridDataColumn data)
                    {
                        if (data.FilterRowCellTemplate != null)
                            builder.AddContent(24, data.FilterRowCellTemplate(new GridDataColumnFilterRowCellTemplateContext(data)));
                        else if (!string.IsNullOrEmpty(data.FieldName))
                        {
                            // The filter row always offers a plain text box, whatever the column's
                            // type. DevExpress shows an editor that matches the column's data
                            // type.
                            builder.OpenElement(25, "input");
                            builder.AddAttribute(26, "class", "form-control form-control-sm");
                            builder.AddAttribute(27, "aria-label", "Filter " + data.HeaderText);
                            builder.AddAttribute(28, "value", data.FilterValue as string);
                            builder.AddAttribute(29, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => data.SetFilter(e.Value?.ToString())));
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(30, "tbody");
            if (editing && editIsNew && EditNewRowPosition == GridEditNewRowPosition.Top) RenderEditRow(builder, shown, null, -1);
            for (var i = first; i < first + count; i++)
            {
                var row = rows[i];
                var visibleIndex = i;
                if (row.IsGroup)
                {
                    builder.OpenElement(31, "tr");
                    builder.SetKey(row.GroupKey);
                    builder.AddAttribute(32, "class", "dxbl-grid-group-row table-light");
                    builder.AddAttribute(33, "role", "button");
                    builder.AddAttribute(34, "onclick", EventCallback.Factory.Create(this, () => ToggleGroup(row)));
                    builder.OpenElement(35, "td");
                    builder.AddAttribute(36, "colspan", Math.Max(1, shown.Count));
                    builder.AddAttribute(37, "style", $"padding-left:{0.5 + row.Level}rem");
                    builder.AddContent(38, row.Expanded ? "▾ " : "▸ ");
                    var text = row.GroupColumn.DisplayTextOf(row.Item, visibleIndex);
                    if (row.GroupColumn.GroupRowTemplate != null)
                        builder.AddContent(39, row.GroupColumn.GroupRowTemplate(new GridDataColumnGroupRowTemplateContext { Grid = this, GroupValue = row.GroupValue, DisplayText = text, VisibleIndex = visibleIndex }));
                    else
                        builder.AddContent(40, $"{row.GroupColumn.HeaderText}: {text}");
                    builder.CloseElement();
                    builder.CloseElement();
                    continue;
                }
                if (editing && !editIsNew && SameItem(row.Item, editItem))
                {
                    RenderEditRow(builder, shown, row.Item, visibleIndex);
                    continue;
                }
                // CustomizeElement is raised here only for data rows, data cells and the column
                // chooser. DevExpress also raises it for headers, group rows and other grid
                // elements.
                var custom = new GridCustomizeElementEventArgs { Grid = this, ElementType = GridElementType.DataRow, VisibleIndex = visibleIndex, DataItem = row.Item };
                CustomizeElement?.Invoke(custom);
                builder.OpenElement(41, "tr");
                // The key field need not be unique (a record's audits share its id), so the row's place keys it too.
                builder.SetKey((KeyOf(row.Item), visibleIndex));
                builder.AddAttribute(42, "class", Css("dxbl-grid-data-row", IsSelected(row.Item) ? "table-active dxbl-grid-selected-row" : null,
                    FocusedRowEnabled && SameItem(focused, row.Item) ? "dxbl-grid-focused-row table-primary" : null, custom.CssClass));
                builder.AddAttribute(43, "style", custom.Style);
                builder.AddAttribute(44, "aria-selected", IsSelected(row.Item).ToString().ToLowerInvariant());
                builder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => OnRowClick(row, visibleIndex, e)));
                foreach (var column in shown)
                {
                    var current = column;
                    var cell = new GridCustomizeElementEventArgs { Grid = this, ElementType = GridElementType.DataCell, Column = column, VisibleIndex = visibleIndex, DataItem = row.Item };
                    CustomizeElement?.Invoke(cell);
                    builder.OpenElement(46, "td");
                    builder.SetKey(column);
                    builder.AddAttribute(47, "class", Css(column is DxGridDataColumn d && d.TextAlignment == GridTextAlignment.Center ? "text-center" : null, cell.CssClass));
                    builder.AddAttribute(50, "style", cell.Style);
                    builder.AddContent(48, b => current.RenderCell(b, row.Item, visibleIndex));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            if (editing && editIsNew && EditNewRowPosition == GridEditNewRowPosition.Bottom) RenderEditRow(builder, shown, null, -1);
            if (rows.Count == 0 && !(editing && editIsNew))
                builder.AddMarkupContent(49, $"<tr class=\"dxbl-grid-empty-row\"><td colspan=\"{Math.Max(1, shown.Count)}\" class=\"text-center text-muted\">No data to display</td></tr>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            if (PagerVisible && Paged && PageCount > 1) RenderPager(builder);
            if (chooserOpen) RenderColumnChooser(builder);
            builder.CloseElement();
        }

        private void RenderEditRow(RenderTreeBuilder builder, List<DxGridColumn> shown, object item, int visibleIndex)
        {
            builder.OpenElement(60, "tr");
            builder.SetKey("edit");
            builder.AddAttribute(61, "class", "dxbl-grid-edit-row");
            // In EditCell mode the whole row turns into editors at once, and Enter saves the row.
            // In DevExpress, EditCell mode edits one cell at a time.
            builder.AddAttribute(62, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, e => e.Key == "Enter" && EditMode == GridEditMode.EditCell ? Save() : Task.CompletedTask));
            builder.OpenComponent<CascadingValue<EditContext>>(63);
            builder.AddComponentParameter(64, "Value", editContext);
            builder.AddComponentParameter(65, "IsFixed", false);
            builder.AddComponentParameter(66, "ChildContent", (RenderFragment)(b =>
            {
                if (EditMode == GridEditMode.EditCell)
                {
                    foreach (var column in shown)
                    {
                        var current = column;
                        b.OpenElement(67, "td");
                        b.SetKey(column);
                        b.AddContent(68, c => current.RenderEditCell(c, item, editModel, visibleIndex));
                        b.CloseElement();
                    }
                    return;
                }
                // Every edit mode other than EditCell renders as this inline form row. In
                // DevExpress, PopupEditForm opens the form in a pop-up window, and EditRow places
                // the editors in the row's cells.
                b.OpenElement(69, "td");
                b.AddAttribute(70, "colspan", Math.Max(1, shown.Count));
                b.OpenElement(90, "form");
                b.AddAttribute(91, "onsubmit", EventCallback.Factory.Create(this, () => Save()));
                if (EditFormTemplate != null)
                    b.AddContent(71, EditFormTemplate(new GridEditFormTemplateContext { Grid = this, DataItem = item, EditModel = editModel }));
                else
                {
                    b.OpenElement(72, "div");
                    b.AddAttribute(73, "class", "row g-2");
                    foreach (var column in DataColumns.Where(c => !string.IsNullOrEmpty(c.FieldName)))
                    {
                        var current = column;
                        b.OpenElement(74, "label");
                        b.AddAttribute(75, "class", "col-12 col-md-6");
                        b.AddContent(76, current.HeaderText);
                        b.AddContent(77, c => current.RenderEditCell(c, item, editModel, visibleIndex));
                        b.CloseElement();
                    }
                    b.CloseElement();
                }
                if (EditFormButtonsVisible)
                {
                    b.OpenElement(78, "div");
                    b.AddAttribute(79, "class", "d-flex justify-content-end gap-2 mt-2");
                    b.OpenElement(80, "button");
                    b.AddAttribute(81, "type", "button");
                    b.AddAttribute(82, "class", "btn btn-primary btn-sm");
                    b.AddAttribute(83, "onclick", EventCallback.Factory.Create(this, SaveChangesAsync));
                    b.AddContent(84, "Save");
                    b.CloseElement();
                    b.OpenElement(85, "button");
                    b.AddAttribute(86, "type", "button");
                    b.AddAttribute(87, "class", "btn btn-secondary btn-sm");
                    b.AddAttribute(88, "onclick", EventCallback.Factory.Create(this, CancelEditAsync));
                    b.AddContent(89, "Cancel");
                    b.CloseElement();
                    b.CloseElement();
                }
                b.CloseElement();
                b.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Every page gets its own numbered button, however many pages there are. The DevExpress
        /// pager limits how many page numbers it shows at once.
        /// </summary>
        private void RenderPager(RenderTreeBuilder builder)
        {
            builder.OpenElement(90, "nav");
            builder.AddAttribute(91, "class", "dxbl-pager mt-1");
            builder.OpenElement(92, "ul");
            builder.AddAttribute(93, "class", "pagination pagination-sm mb-0");
            for (var p = -1; p <= PageCount; p++)
            {
                var target = p == -1 ? pageIndex - 1 : p == PageCount ? pageIndex + 1 : p;
                var disabled = target < 0 || target >= PageCount;
                builder.OpenElement(94, "li");
                builder.AddAttribute(95, "class", Css("page-item", p == pageIndex ? "active" : null, disabled ? "disabled" : null));
                builder.OpenElement(96, "button");
                builder.AddAttribute(97, "type", "button");
                builder.AddAttribute(98, "class", "page-link");
                builder.AddAttribute(99, "onclick", EventCallback.Factory.Create(this, () => SetPage(target)));
                builder.AddContent(100, p == -1 ? "‹" : p == PageCount ? "›" : (p + 1).ToString());
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderColumnChooser(RenderTreeBuilder builder)
        {
            var custom = new GridCustomizeElementEventArgs { Grid = this, ElementType = GridElementType.ColumnChooser };
            CustomizeElement?.Invoke(custom);
            builder.OpenElement(110, "div");
            builder.AddAttribute(111, "style", "position:fixed;inset:0;z-index:1049");
            builder.AddAttribute(112, "onclick", EventCallback.Factory.Create(this, () => chooserOpen = false));
            builder.CloseElement();
            builder.OpenElement(113, "div");
            builder.AddAttribute(114, "class", Css("dxbl-grid-column-chooser card p-2 shadow", custom.CssClass));
            builder.AddAttribute(115, "style", "position:fixed;z-index:1050;top:20%;left:50%;transform:translateX(-50%);" + custom.Style);
            builder.AddMarkupContent(116, "<div class=\"fw-bold mb-1\">Column Chooser</div>");
            foreach (var column in columns.Where(c => c.ShowInColumnChooser && !string.IsNullOrEmpty(c.HeaderText)).OrderBy(c => c.Order))
            {
                var current = column;
                builder.OpenElement(117, "label");
                builder.AddAttribute(118, "class", "form-check");
                builder.OpenElement(119, "input");
                builder.AddAttribute(120, "type", "checkbox");
                builder.AddAttribute(121, "class", "form-check-input");
                builder.AddAttribute(122, "checked", column.IsVisible);
                builder.AddAttribute(123, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetColumnVisible(current, e.Value is true)));
                builder.CloseElement();
                builder.AddContent(124, column.HeaderText);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        #endregion
    }
}
