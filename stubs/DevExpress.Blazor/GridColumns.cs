// Stand-in for DevExpress.Blazor: the grid's columns (data, command and selection); each registers with its DxGrid.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public abstract class DxGridColumn : DxComponentBase, IDisposable
    {
        [CascadingParameter] internal DxGrid Grid { get; set; }

        [Parameter] public string Caption { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public int MinWidth { get; set; }
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public bool ShowInColumnChooser { get; set; } = true;

        // What the user or a loaded layout changed; null keeps the parameter's value.
        internal bool? LayoutVisible;
        internal string LayoutWidth;
        internal int Order;

        internal bool IsVisible => LayoutVisible ?? Visible;
        internal string CurrentWidth => LayoutWidth ?? Width;
        internal abstract GridPersistentLayoutColumnType ColumnType { get; }
        internal virtual string Key => ColumnType.ToString();
        internal virtual string HeaderText => Caption;

        private bool? lastVisible;
        private string lastWidth;
        private string lastSettings;

        // The settings the grid lays out by; templates are read when cells render.
        internal virtual string Settings => $"{Caption}|{Width}|{MinWidth}|{Visible}";

        protected override void OnInitialized() => Grid?.AddColumn(this);

        protected override void OnParametersSet()
        {
            // A parameter the caller changes wins over the layout.
            if (lastVisible.HasValue && lastVisible != Visible) LayoutVisible = null;
            if (lastWidth != null && lastWidth != Width) LayoutWidth = null;
            lastVisible = Visible;
            lastWidth = Width;
            if (Settings == lastSettings) return;
            var first = lastSettings == null;
            lastSettings = Settings;
            if (!first) Grid?.ColumnChanged();
        }

        internal string Style()
        {
            var width = CurrentWidth;
            if (!string.IsNullOrEmpty(width) && width.All(char.IsDigit)) width += "px";
            var style = string.IsNullOrEmpty(width) ? "" : $"width:{width};";
            if (MinWidth > 0) style += $"min-width:{MinWidth}px;";
            return style;
        }

        internal virtual void RenderHeader(RenderTreeBuilder builder) => builder.AddContent(0, HeaderText);
        internal abstract void RenderCell(RenderTreeBuilder builder, object item, int visibleIndex);
        internal virtual void RenderEditCell(RenderTreeBuilder builder, object item, object editModel, int visibleIndex) => RenderCell(builder, item, visibleIndex);

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        public void Dispose() => Grid?.RemoveColumn(this);
    }

    public class DxGridDataColumn : DxGridColumn
    {
        [Parameter] public string FieldName { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public string DisplayFormat { get; set; }
        [Parameter] public bool? AllowSort { get; set; }
        [Parameter] public int SortIndex { get; set; } = -1;
        [Parameter] public GridColumnSortOrder SortOrder { get; set; }
        [Parameter] public GridColumnSortMode SortMode { get; set; }
        [Parameter] public int GroupIndex { get; set; } = -1;
        [Parameter] public GridTextAlignment TextAlignment { get; set; }
        [Parameter] public bool DataRowEditorVisible { get; set; } = true;
        [Parameter] public RenderFragment<GridDataColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }
        [Parameter] public RenderFragment<GridDataColumnCellEditTemplateContext> CellEditTemplate { get; set; }
        [Parameter] public RenderFragment<GridDataColumnFilterRowCellTemplateContext> FilterRowCellTemplate { get; set; }
        [Parameter] public RenderFragment<GridDataColumnGroupRowTemplateContext> GroupRowTemplate { get; set; }

        internal int? LayoutSortIndex;
        internal GridColumnSortOrder? LayoutSortOrder;
        internal int CurrentSortIndex => LayoutSortIndex ?? SortIndex;
        internal GridColumnSortOrder CurrentSortOrder => LayoutSortOrder ?? SortOrder;
        internal object FilterValue;

        internal override GridPersistentLayoutColumnType ColumnType => GridPersistentLayoutColumnType.Data;
        internal override string Key => FieldName ?? Name ?? Caption;
        internal override string Settings => $"{base.Settings}|{FieldName}|{DisplayFormat}|{SortIndex}|{SortOrder}|{GroupIndex}|{SortMode}";
        internal override string HeaderText => Caption ?? FieldName;

        internal void SetFilter(object value)
        {
            FilterValue = value;
            Grid?.FilterChanged();
        }

        internal object ValueOf(object item) => DataAccess.GetValue(item, FieldName);

        internal string DisplayTextOf(object item, int visibleIndex)
        {
            var value = ValueOf(item);
            var text = DataAccess.Format(value, DisplayFormat);
            return Grid?.CustomizeText(this, item, value, text, visibleIndex) ?? text;
        }

        internal override void RenderCell(RenderTreeBuilder builder, object item, int visibleIndex)
        {
            if (CellDisplayTemplate != null)
                builder.AddContent(0, CellDisplayTemplate(new GridDataColumnCellDisplayTemplateContext
                {
                    Grid = Grid, DataItem = item, VisibleIndex = visibleIndex, Value = ValueOf(item), DisplayText = DisplayTextOf(item, visibleIndex)
                }));
            else
                builder.AddContent(1, DisplayTextOf(item, visibleIndex));
        }

        internal override void RenderEditCell(RenderTreeBuilder builder, object item, object editModel, int visibleIndex)
        {
            if (CellEditTemplate != null)
            {
                builder.AddContent(0, CellEditTemplate(new GridDataColumnCellEditTemplateContext { Grid = Grid, DataItem = item, EditModel = editModel, VisibleIndex = visibleIndex }));
                return;
            }
            if (!DataRowEditorVisible || string.IsNullOrEmpty(FieldName))
            {
                RenderCell(builder, editModel, visibleIndex);
                return;
            }
            RenderEditor(builder, editModel, FieldName);
        }

        // A plain input for the field's type, writing straight into the edit model.
        internal static void RenderEditor(RenderTreeBuilder builder, object editModel, string fieldName)
        {
            // This stub fills edit cells with plain HTML inputs (checkbox, date, number or text),
            // whereas DevExpress fills an edit cell with its own editor components, chosen by the
            // field's type.
            var type = editModel?.GetType().GetProperty(fieldName)?.PropertyType ?? typeof(string);
            var core = Nullable.GetUnderlyingType(type) ?? type;
            var value = DataAccess.GetValue(editModel, fieldName);
            builder.OpenElement(2, "input");
            if (core == typeof(bool))
            {
                builder.AddAttribute(3, "type", "checkbox");
                builder.AddAttribute(4, "class", "form-check-input");
                builder.AddAttribute(5, "checked", value is true);
                builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(editModel, e => DataAccess.SetValue(editModel, fieldName, e.Value is true)));
            }
            else
            {
                var isDate = core == typeof(DateTime);
                var isNumber = core.IsPrimitive || core == typeof(decimal);
                builder.AddAttribute(7, "type", isDate ? "date" : isNumber ? "number" : "text");
                builder.AddAttribute(8, "class", "form-control form-control-sm");
                builder.AddAttribute(9, "value", value is DateTime d ? d.ToString("yyyy-MM-dd") : value is IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value?.ToString());
                builder.AddAttribute(10, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(editModel, e => DataAccess.SetValue(editModel, fieldName, e.Value?.ToString())));
            }
            builder.CloseElement();
        }
    }

    public class DxGridCommandColumn : DxGridColumn
    {
        [Parameter] public bool NewButtonVisible { get; set; } = true;
        [Parameter] public bool EditButtonVisible { get; set; } = true;
        [Parameter] public bool DeleteButtonVisible { get; set; } = true;
        [Parameter] public RenderFragment<GridCommandColumnHeaderTemplateContext> HeaderTemplate { get; set; }
        [Parameter] public RenderFragment<GridCommandColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }
        [Parameter] public RenderFragment<GridCommandColumnCellEditTemplateContext> CellEditTemplate { get; set; }

        internal override GridPersistentLayoutColumnType ColumnType => GridPersistentLayoutColumnType.DataEditing;

        internal override void RenderHeader(RenderTreeBuilder builder)
        {
            if (HeaderTemplate != null)
            {
                builder.AddContent(0, HeaderTemplate(new GridCommandColumnHeaderTemplateContext { Grid = Grid }));
                return;
            }
            builder.AddContent(1, Caption);
            if (!NewButtonVisible) return;
            builder.OpenElement(2, "button");
            builder.AddAttribute(3, "type", "button");
            builder.AddAttribute(4, "class", "btn btn-link btn-sm");
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create(Grid, () => Grid.StartEditNewRowAsync()));
            builder.AddContent(6, "New");
            builder.CloseElement();
        }

        internal override void RenderCell(RenderTreeBuilder builder, object item, int visibleIndex)
        {
            if (CellDisplayTemplate != null)
            {
                builder.AddContent(0, CellDisplayTemplate(new GridCommandColumnCellDisplayTemplateContext { Grid = Grid, DataItem = item, VisibleIndex = visibleIndex }));
                return;
            }
            // DeleteButtonVisible is never read, so each row offers only Edit; the DevExpress
            // command column also shows a Delete button while that property is true.
            if (EditButtonVisible)
            {
                builder.OpenElement(1, "button");
                builder.AddAttribute(2, "type", "button");
                builder.AddAttribute(3, "class", "btn btn-link btn-sm");
                builder.AddAttribute(4, "onclick", EventCallback.Factory.Create(Grid, () => Grid.StartEditDataItemAsync(item)));
                builder.AddContent(5, "Edit");
                builder.CloseElement();
            }
        }

        internal override void RenderEditCell(RenderTreeBuilder builder, object item, object editModel, int visibleIndex)
        {
            if (CellEditTemplate != null)
            {
                builder.AddContent(0, CellEditTemplate(new GridCommandColumnCellEditTemplateContext { Grid = Grid, DataItem = item, EditModel = editModel, VisibleIndex = visibleIndex }));
                return;
            }
            builder.OpenElement(1, "button");
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", "btn btn-link btn-sm");
            builder.AddAttribute(4, "onclick", EventCallback.Factory.Create(Grid, () => Grid.SaveChangesAsync()));
            builder.AddContent(5, "Save");
            builder.CloseElement();
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "type", "button");
            builder.AddAttribute(8, "class", "btn btn-link btn-sm");
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create(Grid, () => Grid.CancelEditAsync()));
            builder.AddContent(10, "Cancel");
            builder.CloseElement();
        }
    }

    public class DxGridSelectionColumn : DxGridColumn
    {
        [Parameter] public bool AllowSelectAll { get; set; } = true;

        internal override GridPersistentLayoutColumnType ColumnType => GridPersistentLayoutColumnType.Selection;

        internal override void RenderHeader(RenderTreeBuilder builder)
        {
            if (!AllowSelectAll || Grid.SelectionMode != GridSelectionMode.Multiple) return;
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "checkbox");
            builder.AddAttribute(2, "class", "form-check-input");
            builder.AddAttribute(3, "aria-label", "Select all");
            builder.AddAttribute(4, "checked", Grid.AllSelected);
            builder.AddAttribute(5, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(Grid, e => Grid.SelectAllAsync(e.Value is true)));
            builder.CloseElement();
        }

        internal override void RenderCell(RenderTreeBuilder builder, object item, int visibleIndex)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", Grid.SelectionMode == GridSelectionMode.Multiple ? "checkbox" : "radio");
            builder.AddAttribute(2, "class", "form-check-input");
            builder.AddAttribute(3, "aria-label", "Select row");
            builder.AddAttribute(4, "checked", Grid.IsSelected(item));
            builder.AddAttribute(5, "onclick:stopPropagation", true);
            builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(Grid, e => Grid.SelectDataItemAsync(item, Grid.SelectionMode != GridSelectionMode.Multiple || e.Value is true)));
            builder.CloseElement();
        }
    }
}
