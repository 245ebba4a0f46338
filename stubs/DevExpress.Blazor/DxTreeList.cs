// Stand-in for DevExpress.Blazor: DxTreeList shows hierarchical Data (children field or parent key) as an indented HTML table with expanding, selection, cell editing and row dragging.
using System.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public class TreeListDataColumnCellDisplayTemplateContext
    {
        public DxTreeList TreeList { get; init; }
        public object DataItem { get; init; }
        public int VisibleIndex { get; init; }
        public object Value { get; init; }
        public string DisplayText { get; init; }
    }

    public class TreeListDataColumnCellEditTemplateContext
    {
        public DxTreeList TreeList { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class TreeListColumnHeaderCaptionTemplateContext
    {
        public DxTreeList TreeList { get; init; }
        public string Caption { get; init; }
    }

    public class TreeListCustomizeElementEventArgs : EventArgs
    {
        public DxTreeList TreeList { get; init; }
        public int VisibleIndex { get; init; }
        public object DataItem { get; init; }
        public string CssClass { get; set; }
        public string Style { get; set; }
    }

    public class TreeListChildrenLoadingOnDemandEventArgs : EventArgs
    {
        public object Parent { get; init; }
        public IEnumerable Children { get; set; }
    }

    public class TreeListEditModelSavingEventArgs : EventArgs
    {
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public bool IsNew { get; init; }
        public bool Cancel { get; set; }
    }

    public class TreeListItemsDroppedEventArgs : EventArgs
    {
        public IReadOnlyList<object> DroppedItems { get; init; }
        public object TargetItem { get; init; }
        public TreeListItemDropPosition DropPosition { get; init; }
    }

    public class DxTreeListDataColumn : DxComponentBase, IDisposable
    {
        [CascadingParameter] private DxTreeList TreeList { get; set; }

        [Parameter] public string FieldName { get; set; }
        [Parameter] public string Caption { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public int MinWidth { get; set; }
        [Parameter] public string DisplayFormat { get; set; }
        /// <summary>
        /// AllowSort and ShowInColumnChooser are never read in this stub, which has no column
        /// chooser and no sorting by header click, unlike DevExpress.
        /// </summary>
        [Parameter] public bool? AllowSort { get; set; }
        [Parameter] public int SortIndex { get; set; } = -1;
        [Parameter] public TreeListColumnSortOrder SortOrder { get; set; }
        [Parameter] public bool ShowInColumnChooser { get; set; } = true;
        [Parameter] public bool DataRowEditorVisible { get; set; } = true;
        [Parameter] public RenderFragment<TreeListDataColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }
        [Parameter] public RenderFragment<TreeListDataColumnCellEditTemplateContext> CellEditTemplate { get; set; }
        [Parameter] public RenderFragment<TreeListColumnHeaderCaptionTemplateContext> HeaderCaptionTemplate { get; set; }

        internal string HeaderText => Caption ?? FieldName;

        protected override void OnInitialized() => TreeList?.AddColumn(this);

        private string lastSettings;

        protected override void OnParametersSet()
        {
            var settings = $"{FieldName}|{Caption}|{Width}|{MinWidth}|{DisplayFormat}|{SortIndex}|{SortOrder}";
            if (settings == lastSettings) return;
            var first = lastSettings == null;
            lastSettings = settings;
            if (!first) TreeList?.Refresh();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        internal string Style()
        {
            var width = Width;
            if (!string.IsNullOrEmpty(width) && width.All(char.IsDigit)) width += "px";
            return (string.IsNullOrEmpty(width) ? "" : $"width:{width};") + (MinWidth > 0 ? $"min-width:{MinWidth}px;" : "");
        }

        public void Dispose() => TreeList?.RemoveColumn(this);
    }

    public class DxTreeList : DxComponentBase
    {
        [Parameter] public object Data { get; set; }
        [Parameter] public RenderFragment Columns { get; set; }
        [Parameter] public string KeyFieldName { get; set; }
        [Parameter] public string ParentKeyFieldName { get; set; }
        [Parameter] public string ChildrenFieldName { get; set; }
        [Parameter] public string HasChildrenFieldName { get; set; }
        [Parameter] public Func<TreeListChildrenLoadingOnDemandEventArgs, Task> ChildrenLoadingOnDemand { get; set; }
        [Parameter] public bool AutoExpandAllNodes { get; set; }
        /// <summary>
        /// ShowAllRows, AllowSort, SelectionMode, FilterTreeMode and ColumnResizeMode are accepted
        /// but never read in this stub, which has no paging, no sorting by header click, no
        /// multiple selection and no column resizing, all of which DevExpress's DxTreeList
        /// provides.
        /// </summary>
        [Parameter] public bool ShowAllRows { get; set; }
        [Parameter] public bool AllowSort { get; set; } = true;
        [Parameter] public bool AllowSelectRowByClick { get; set; }
        [Parameter] public bool AllowDragRows { get; set; }
        [Parameter] public bool ShowFilterRow { get; set; }
        [Parameter] public bool TextWrapEnabled { get; set; } = true;
        [Parameter] public TreeListSelectionMode SelectionMode { get; set; }
        [Parameter] public TreeListFilterTreeMode FilterTreeMode { get; set; }
        [Parameter] public TreeListColumnResizeMode ColumnResizeMode { get; set; }
        [Parameter] public TreeListEditMode EditMode { get; set; }
        [Parameter] public object SelectedDataItem { get; set; }
        [Parameter] public EventCallback<object> SelectedDataItemChanged { get; set; }
        [Parameter] public Action<TreeListCustomizeElementEventArgs> CustomizeElement { get; set; }
        [Parameter] public EventCallback<TreeListEditModelSavingEventArgs> EditModelSaving { get; set; }
        [Parameter] public EventCallback<TreeListItemsDroppedEventArgs> ItemsDropped { get; set; }

        private readonly List<DxTreeListDataColumn> columns = new();
        private readonly Dictionary<object, bool> expanded = new();
        private readonly Dictionary<object, IEnumerable> loaded = new();
        private readonly Dictionary<DxTreeListDataColumn, string> filters = new();
        private List<(object Item, int Level, bool HasChildren)> rows = new();
        private object selected, lastSelected, editItem, editModel, dragged;
        private bool editing;

        internal void AddColumn(DxTreeListDataColumn column)
        {
            if (columns.Contains(column)) return;
            columns.Add(column);
            Refresh();
        }

        internal void RemoveColumn(DxTreeListDataColumn column)
        {
            if (columns.Remove(column)) Refresh();
        }

        internal void Refresh()
        {
            BuildRows();
            StateHasChanged();
        }

        private object KeyOf(object item) => string.IsNullOrEmpty(KeyFieldName) || item == null ? item : DataAccess.GetValue(item, KeyFieldName) ?? item;

        private bool Same(object a, object b) => ReferenceEquals(a, b) || a != null && b != null && Equals(KeyOf(a), KeyOf(b));

        private List<object> ChildrenOf(object item, List<object> all)
        {
            if (item != null && loaded.TryGetValue(KeyOf(item), out var lazy)) return lazy.Cast<object>().ToList();
            if (!string.IsNullOrEmpty(ParentKeyFieldName))
            {
                var key = item == null ? null : KeyOf(item);
                return all.Where(i => item == null
                    ? !all.Any(p => Equals(KeyOf(p), DataAccess.GetValue(i, ParentKeyFieldName)))
                    : Equals(DataAccess.GetValue(i, ParentKeyFieldName), key)).ToList();
            }
            if (item == null) return all;
            return DataAccess.GetValue(item, ChildrenFieldName ?? "Children") is IEnumerable c && !(c is string) ? c.Cast<object>().ToList() : new List<object>();
        }

        private bool IsExpanded(object item) => expanded.TryGetValue(KeyOf(item), out var e) ? e : AutoExpandAllNodes;

        private bool Matches(object item) => filters.All(f => string.IsNullOrEmpty(f.Value)
            || DataAccess.Format(DataAccess.GetValue(item, f.Key.FieldName), f.Key.DisplayFormat).Contains(f.Value, StringComparison.CurrentCultureIgnoreCase));

        private bool Shown(object item, List<object> all) => Matches(item) || ChildrenOf(item, all).Any(c => Shown(c, all));

        private IEnumerable<object> Sorted(IEnumerable<object> items)
        {
            // Order comes only from the columns' SortIndex and SortOrder and is always ascending,
            // with strings compared lowercased; the headers offer no sort toggle, unlike
            // DevExpress.
            var sorts = columns.Where(c => c.SortIndex >= 0 && c.SortOrder != TreeListColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            IOrderedEnumerable<object> ordered = null;
            foreach (var c in sorts)
            {
                object Key(object i) => DataAccess.GetValue(i, c.FieldName) is string s ? s.ToLowerInvariant() : DataAccess.GetValue(i, c.FieldName);
                ordered = ordered == null ? items.OrderBy(Key, Comparer<object>.Default) : ordered.ThenBy(Key, Comparer<object>.Default);
            }
            return ordered ?? items;
        }

        private void BuildRows()
        {
            var all = Data is IEnumerable e ? e.Cast<object>().ToList() : new List<object>();
            rows = new();
            void Add(object parent, int level)
            {
                foreach (var item in Sorted(ChildrenOf(parent, all)).Where(i => Shown(i, all)))
                {
                    var children = ChildrenOf(item, all);
                    var hasChildren = children.Count > 0 || (HasChildrenFieldName != null && DataAccess.GetValue(item, HasChildrenFieldName) is true);
                    rows.Add((item, level, hasChildren));
                    var filtering = filters.Any(f => !string.IsNullOrEmpty(f.Value));
                    if (hasChildren && (IsExpanded(item) || filtering)) Add(item, level + 1);
                }
            }
            Add(null, 0);
        }

        protected override void OnParametersSet()
        {
            if (!ReferenceEquals(SelectedDataItem, lastSelected))
            {
                lastSelected = SelectedDataItem;
                selected = SelectedDataItem;
            }
            BuildRows();
        }

        public int GetVisibleRowCount() => rows.Count;
        /// <summary>
        /// This stub has no paging, so it always gives 0; DevExpress gives the visible index of the
        /// first row on the current page.
        /// </summary>
        public int GetStartRowVisibleIndex() => 0;
        public object GetDataItem(int visibleIndex) => visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex].Item : null;
        public bool IsEditingRow(int visibleIndex) => editing && Same(GetDataItem(visibleIndex), editItem);

        public void ExpandRow(int visibleIndex) => InvokeAsync(() => SetExpanded(GetDataItem(visibleIndex), true));

        public void SelectDataItem(object dataItem, bool select = true) => InvokeAsync(async () =>
        {
            selected = select ? dataItem : null;
            lastSelected = selected;
            await SelectedDataItemChanged.InvokeAsync(selected);
            StateHasChanged();
        });

        public Task StartEditRowAsync(int visibleIndex, string fieldName = null) => InvokeAsync(async () =>
        {
            var item = GetDataItem(visibleIndex);
            if (item == null) return;
            if (editing && !await Save()) return;
            editItem = item;
            editModel = item.GetType().GetConstructor(Type.EmptyTypes) == null ? item : Activator.CreateInstance(item.GetType());
            if (!ReferenceEquals(editModel, item))
                foreach (var p in item.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                    p.SetValue(editModel, p.GetValue(item));
            editing = true;
            StateHasChanged();
        });

        public Task SaveChangesAsync() => InvokeAsync(async () => { await Save(); });

        public Task CancelEditAsync() => InvokeAsync(() =>
        {
            editing = false;
            editItem = editModel = null;
            StateHasChanged();
        });

        private async Task<bool> Save()
        {
            if (!editing) return true;
            var args = new TreeListEditModelSavingEventArgs { DataItem = editItem, EditModel = editModel };
            await EditModelSaving.InvokeAsync(args);
            if (args.Cancel) return false;
            editing = false;
            editItem = editModel = null;
            Refresh();
            return true;
        }

        private async Task SetExpanded(object item, bool expand)
        {
            if (item == null) return;
            if (expand && ChildrenLoadingOnDemand != null && !loaded.ContainsKey(KeyOf(item)))
            {
                var args = new TreeListChildrenLoadingOnDemandEventArgs { Parent = item };
                await ChildrenLoadingOnDemand(args);
                if (args.Children != null) loaded[KeyOf(item)] = args.Children;
            }
            expanded[KeyOf(item)] = expand;
            Refresh();
        }

        private async Task OnRowClick(object item)
        {
            if (EditMode == TreeListEditMode.EditCell && editing && !Same(item, editItem)) await Save();
            if (!AllowSelectRowByClick || Same(item, selected)) return;
            selected = item;
            lastSelected = item;
            await SelectedDataItemChanged.InvokeAsync(item);
        }

        private async Task OnDrop(object target, DragEventArgs e)
        {
            if (dragged == null || Same(dragged, target)) return;
            var item = dragged;
            dragged = null;
            // Only one item is carried, and the position is only Before or After, chosen by
            // whether the pointer is within 8 pixels of the top of the element it is over; this
            // stub never reports Inside, which DevExpress uses for a drop onto a node.
            await ItemsDropped.InvokeAsync(new TreeListItemsDroppedEventArgs
            {
                DroppedItems = new[] { item }, TargetItem = target,
                DropPosition = e.OffsetY < 8 ? TreeListItemDropPosition.Before : TreeListItemDropPosition.After
            });
        }

        private void RenderCell(RenderTreeBuilder builder, DxTreeListDataColumn column, object item, int visibleIndex)
        {
            var value = DataAccess.GetValue(item, column.FieldName);
            var text = DataAccess.Format(value, column.DisplayFormat);
            if (editing && Same(item, editItem))
            {
                if (column.CellEditTemplate != null)
                    builder.AddContent(0, column.CellEditTemplate(new TreeListDataColumnCellEditTemplateContext { TreeList = this, DataItem = item, EditModel = editModel, VisibleIndex = visibleIndex }));
                else if (column.DataRowEditorVisible && !string.IsNullOrEmpty(column.FieldName))
                    DxGridDataColumn.RenderEditor(builder, editModel, column.FieldName);
                else builder.AddContent(1, text);
                return;
            }
            if (column.CellDisplayTemplate != null)
                builder.AddContent(2, column.CellDisplayTemplate(new TreeListDataColumnCellDisplayTemplateContext { TreeList = this, DataItem = item, VisibleIndex = visibleIndex, Value = value, DisplayText = text }));
            else builder.AddContent(3, text);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-treelist", CssClass));
            AddAttributes(builder, 2);
            builder.OpenComponent<CascadingValue<DxTreeList>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", Columns);
            builder.CloseComponent();
            builder.OpenElement(7, "table");
            builder.AddAttribute(8, "class", Css("table table-sm table-hover mb-0", TextWrapEnabled ? null : "text-nowrap"));
            builder.OpenElement(9, "thead");
            builder.OpenElement(10, "tr");
            foreach (var column in columns)
            {
                builder.OpenElement(11, "th");
                builder.SetKey(column);
                builder.AddAttribute(12, "style", column.Style());
                if (column.HeaderCaptionTemplate != null)
                    builder.AddContent(13, column.HeaderCaptionTemplate(new TreeListColumnHeaderCaptionTemplateContext { TreeList = this, Caption = column.HeaderText }));
                else builder.AddContent(14, column.HeaderText);
                builder.CloseElement();
            }
            builder.CloseElement();
            if (ShowFilterRow)
            {
                builder.OpenElement(15, "tr");
                foreach (var column in columns)
                {
                    var current = column;
                    builder.OpenElement(16, "td");
                    builder.SetKey(column);
                    if (!string.IsNullOrEmpty(column.FieldName))
                    {
                        builder.OpenElement(17, "input");
                        builder.AddAttribute(18, "class", "form-control form-control-sm");
                        builder.AddAttribute(19, "aria-label", "Filter " + column.HeaderText);
                        builder.AddAttribute(20, "value", filters.GetValueOrDefault(column));
                        // The filter row is a plain text box that matches the display text with a
                        // case-insensitive Contains for every column type, whereas DevExpress
                        // picks the editor and condition by column type.
                        builder.AddAttribute(21, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => { filters[current] = e.Value?.ToString(); Refresh(); }));
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.OpenElement(22, "tbody");
            for (var i = 0; i < rows.Count; i++)
            {
                var (item, level, hasChildren) = rows[i];
                var visibleIndex = i;
                var custom = new TreeListCustomizeElementEventArgs { TreeList = this, VisibleIndex = i, DataItem = item };
                // CustomizeElement is raised here only for data rows, once per row and with no
                // element type, whereas DevExpress raises it for many kinds of element.
                CustomizeElement?.Invoke(custom);
                builder.OpenElement(23, "tr");
                builder.SetKey(KeyOf(item));
                builder.AddAttribute(24, "class", Css("dxbl-treelist-data-row", Same(item, selected) ? "table-active dxbl-active" : null, custom.CssClass));
                builder.AddAttribute(25, "style", custom.Style);
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create(this, () => OnRowClick(item)));
                // Editing starts only by double-click in EditCell mode, and even in EditForm mode
                // the editors appear inline in the row's cells, because this stub renders no edit
                // form, unlike DevExpress.
                if (EditMode == TreeListEditMode.EditCell && EditModelSaving.HasDelegate)
                    builder.AddAttribute(27, "ondblclick", EventCallback.Factory.Create(this, () => StartEditRowAsync(visibleIndex)));
                if (AllowDragRows)
                {
                    builder.AddAttribute(28, "draggable", "true");
                    builder.AddAttribute(29, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, _ => dragged = item));
                    builder.AddAttribute(30, "ondragover:preventDefault", true);
                    builder.AddAttribute(31, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, e => OnDrop(item, e)));
                }
                var first = true;
                foreach (var column in columns)
                {
                    var current = column;
                    builder.OpenElement(32, "td");
                    builder.SetKey(column);
                    if (first)
                    {
                        builder.AddAttribute(33, "style", $"padding-left:{0.25 + level * 1.25}rem");
                        if (hasChildren)
                        {
                            var open = IsExpanded(item);
                            builder.OpenElement(34, "button");
                            builder.AddAttribute(35, "type", "button");
                            builder.AddAttribute(36, "class", "btn btn-link btn-sm p-0 me-1");
                            builder.AddAttribute(37, "aria-expanded", open.ToString().ToLowerInvariant());
                            builder.AddAttribute(38, "onclick", EventCallback.Factory.Create(this, () => SetExpanded(item, !open)));
                            builder.AddAttribute(39, "onclick:stopPropagation", true);
                            builder.AddContent(40, open ? "▾" : "▸");
                            builder.CloseElement();
                        }
                        first = false;
                    }
                    builder.AddContent(41, b => RenderCell(b, current, item, visibleIndex));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
