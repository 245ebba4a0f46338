// Stand-in for DevExpress.Blazor: the grid's template contexts, event arguments and persistent layout.
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public class GridDataColumnCellDisplayTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public int VisibleIndex { get; init; }
        public object Value { get; init; }
        public string DisplayText { get; init; }
    }

    public class GridDataColumnCellEditTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class GridDataColumnFilterRowCellTemplateContext
    {
        private readonly DxGridDataColumn column;

        internal GridDataColumnFilterRowCellTemplateContext(DxGridDataColumn column) => this.column = column;

        public DxGrid Grid => column.Grid;
        public object FilterRowValue
        {
            get => column.FilterValue;
            set => column.SetFilter(value);
        }
    }

    public class GridDataColumnGroupRowTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object GroupValue { get; init; }
        public string DisplayText { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class GridCommandColumnCellDisplayTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class GridCommandColumnCellEditTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class GridCommandColumnHeaderTemplateContext
    {
        public DxGrid Grid { get; init; }
    }

    public class GridEditFormTemplateContext
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
    }

    public class GridCustomizeElementEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public GridElementType ElementType { get; init; }
        public DxGridColumn Column { get; init; }
        public int VisibleIndex { get; init; }
        public object DataItem { get; init; }
        public string CssClass { get; set; }
        public string Style { get; set; }
    }

    public class GridCustomSortEventArgs : EventArgs
    {
        public string FieldName { get; init; }
        public object Value1 { get; init; }
        public object Value2 { get; init; }
        public object DataItem1 { get; init; }
        public object DataItem2 { get; init; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class GridCustomizeCellDisplayTextEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public string FieldName { get; init; }
        public object Value { get; init; }
        public object DataItem { get; init; }
        public int VisibleIndex { get; init; }
        public string DisplayText { get; set; }
    }

    public class GridCustomizeFilterMenuEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public string FieldName { get; init; }
        public DxGridDataColumn DataColumn { get; init; }
        public List<GridFilterMenuDataItem> DataItems { get; init; } = new();
    }

    public class GridFilterMenuDataItem
    {
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }

    /// <summary>What a form layout item's template is handed: the value the layout is bound to.</summary>
    public class ValueEditContext
    {
        public object Value { get; init; }
    }

    public class GridCustomizeEditModelEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public bool IsNew { get; init; }
        public object EditModel { get; set; }
    }

    public class GridEditStartEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public bool IsNew { get; init; }
        public bool Cancel { get; set; }
    }

    public class GridEditModelSavingEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public bool IsNew { get; init; }
        public bool Cancel { get; set; }
    }

    public class GridEditCancelingEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public object EditModel { get; init; }
        public bool IsNew { get; init; }
        public bool Cancel { get; set; }
    }

    public class GridFocusedRowChangedEventArgs : EventArgs
    {
        public DxGrid Grid { get; init; }
        public object DataItem { get; init; }
        public int VisibleIndex { get; init; }
    }

    public class GridPersistentLayoutEventArgs : EventArgs
    {
        public GridPersistentLayout Layout { get; init; }
    }

    public class GridPersistentLayoutCollection<T> : List<T>
    {
        public GridPersistentLayoutCollection() { }
        public GridPersistentLayoutCollection(IEnumerable<T> items) : base(items) { }
    }

    public record GridPersistentLayoutColumn
    {
        public GridPersistentLayoutColumnType ColumnType { get; init; }
        public string FieldName { get; init; }
        public string Width { get; init; }
        public bool Visible { get; init; } = true;
        public int VisibleIndex { get; init; }
        public int SortIndex { get; init; } = -1;
        public GridColumnSortOrder SortOrder { get; init; }
        public int GroupIndex { get; init; } = -1;
    }

    /// <summary>
    /// Unlike the DevExpress layout, this one has no filter criteria or search text, so a saved
    /// layout carries neither.
    /// </summary>
    public record GridPersistentLayout
    {
        public int PageSize { get; init; }
        public int PageIndex { get; init; }
        public bool ShowAllRows { get; init; }
        public GridPersistentLayoutCollection<GridPersistentLayoutColumn> Columns { get; init; } = new();
    }
}
