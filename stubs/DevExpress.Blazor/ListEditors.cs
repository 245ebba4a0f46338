// Stand-in for DevExpress.Blazor: the list editors (DxComboBox, DxTagBox, DxListBox, DxRadioGroup) choosing items of Data by TextFieldName/ValueFieldName.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class ComboBoxItemDisplayTemplateContext<TData>
    {
        public TData DataItem { get; init; }
        public string DisplayText { get; init; }
    }

    internal interface IListEditorColumnHost
    {
        void AddColumn(DxListEditorColumn column);
    }

    public abstract class ListEditorBase<TData, TValue> : DxEditorBase, IListEditorColumnHost
    {
        [Parameter] public IEnumerable<TData> Data { get; set; }
        [Parameter] public string TextFieldName { get; set; }
        [Parameter] public string ValueFieldName { get; set; }
        /// <summary>
        /// Neither SearchMode nor SearchFilterCondition is read anywhere in this stub, so typing
        /// never filters the items, while DevExpress list editors use them to search and filter the
        /// drop-down list.
        /// </summary>
        [Parameter] public ListSearchMode SearchMode { get; set; }
        [Parameter] public ListSearchFilterCondition SearchFilterCondition { get; set; }

        internal readonly List<DxListEditorColumn> Columns = new();

        void IListEditorColumnHost.AddColumn(DxListEditorColumn column)
        {
            if (Columns.Contains(column)) return;
            Columns.Add(column);
            StateHasChanged();
        }

        protected virtual IEnumerable<TData> DataItems => Data ?? Enumerable.Empty<TData>();

        protected string TextOf(TData item)
        {
            if (item == null) return "";
            // With columns, an item's text here is its column values joined by " | " into one
            // string, where DevExpress shows each column in its own cell of a multi-column list.
            if (Columns.Count > 0) return string.Join(" | ", Columns.Select(c => DataAccess.Format(DataAccess.GetValue(item, c.FieldName), null)));
            return string.IsNullOrEmpty(TextFieldName) ? item.ToString() : DataAccess.Format(DataAccess.GetValue(item, TextFieldName), null);
        }

        protected TValue ValueOf(TData item)
        {
            if (item == null) return default;
            // An item of the value's own type is its value; ValueFieldName then only names its key.
            if (string.IsNullOrEmpty(ValueFieldName) || typeof(TData) == typeof(TValue)) return item is TValue v ? v : (TValue)DataAccess.ChangeType(item, typeof(TValue));
            return (TValue)DataAccess.ChangeType(DataAccess.GetValue(item, ValueFieldName), typeof(TValue));
        }

        protected TData ItemOf(TValue value) => DataItems.FirstOrDefault(i => IsValue(i, value));

        // An item of the value's own type matches a value with the same ValueFieldName key.
        protected bool IsValue(TData item, TValue value) =>
            typeof(TData) == typeof(TValue) && !string.IsNullOrEmpty(ValueFieldName) && item != null && value != null
                ? Equals(DataAccess.GetValue(item, ValueFieldName), DataAccess.GetValue(value, ValueFieldName))
                : Equals(ValueOf(item), value);

        protected void RenderColumnHost(RenderTreeBuilder builder, RenderFragment columns)
        {
            if (columns == null) return;
            builder.OpenComponent<CascadingValue<IListEditorColumnHost>>(300);
            builder.AddComponentParameter(301, "Value", this);
            builder.AddComponentParameter(302, "IsFixed", true);
            builder.AddComponentParameter(303, "ChildContent", columns);
            builder.CloseComponent();
        }
    }

    public class DxListEditorColumn : ComponentBase
    {
        [CascadingParameter] private IListEditorColumnHost Host { get; set; }

        [Parameter] public string FieldName { get; set; }
        [Parameter] public string Caption { get; set; }
        /// <summary>
        /// Caption and Width are never read in this stub, so no column headers or widths are
        /// rendered, unlike the DevExpress column, which shows them in the drop-down list.
        /// </summary>
        [Parameter] public string Width { get; set; }

        protected override void OnInitialized() => Host?.AddColumn(this);
    }

    public class DxComboBox<TData, TValue> : ListEditorBase<TData, TValue>
    {
        [Parameter] public TValue Value { get; set; }
        [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
        [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }
        [Parameter] public string Text { get; set; }
        [Parameter] public EventCallback<string> TextChanged { get; set; }
        [Parameter] public Expression<Func<string>> TextExpression { get; set; }
        [Parameter] public EventCallback<TData> SelectedItemChanged { get; set; }
        [Parameter] public bool AllowUserInput { get; set; }
        /// <summary>
        /// DropDownTriggerMode, ListSearchMode and ListSearchFilterCondition are accepted but never
        /// read in this stub, whereas DevExpress uses them to control how the list opens and is
        /// searched.
        /// </summary>
        [Parameter] public DropDownTriggerMode DropDownTriggerMode { get; set; }
        [Parameter] public ListSearchMode ListSearchMode { get; set; }
        [Parameter] public ListSearchFilterCondition ListSearchFilterCondition { get; set; }
        /// <summary>
        /// ItemDisplayTemplate is never rendered in this stub: every option shows only its TextOf
        /// text, while DevExpress renders the template for each item.
        /// </summary>
        [Parameter] public RenderFragment<ComboBoxItemDisplayTemplateContext<TData>> ItemDisplayTemplate { get; set; }
        [Parameter] public RenderFragment Columns { get; set; }

        private readonly string listId = "dxcb" + Guid.NewGuid().ToString("N");

        private async Task Choose(TData item, bool found)
        {
            var value = found ? ValueOf(item) : default;
            Value = value;
            await ValueChanged.InvokeAsync(value);
            await SelectedItemChanged.InvokeAsync(item);
            NotifyFieldChanged(ValueExpression);
            if (!AllowUserInput)
            {
                Text = found ? TextOf(item) : null;
                await TextChanged.InvokeAsync(Text);
            }
        }

        private Task OnSelect(string index) =>
            int.TryParse(index, out var i) && i >= 0 && i < DataItems.Count() ? Choose(DataItems.ElementAt(i), true) : Choose(default, false);

        // Typed text is kept as the text; an item whose text it matches becomes the value.
        private async Task OnInput(string text)
        {
            Text = text;
            await TextChanged.InvokeAsync(text);
            NotifyFieldChanged(TextExpression);
            var match = DataItems.FirstOrDefault(i => string.Equals(TextOf(i), text, StringComparison.CurrentCultureIgnoreCase));
            if (match != null || string.IsNullOrEmpty(text)) await Choose(match, match != null);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderColumnHost(builder, Columns);
            var items = DataItems.ToList();
            // The combo box here is a native select, or with AllowUserInput a text input with a
            // datalist, instead of the DevExpress drop-down component with its own list and
            // styles.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-combobox input-group", CssClass));
            if (AllowUserInput)
            {
                var selected = items.FirstOrDefault(i => IsValue(i, Value));
                builder.OpenElement(2, "input");
                builder.AddAttribute(3, "list", listId);
                AddInputAttributes(builder, "text", Text ?? (selected != null ? TextOf(selected) : null));
                builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => OnInput(e.Value?.ToString())));
                builder.AddElementReferenceCapture(5, r => Input = r);
                builder.CloseElement();
                builder.OpenElement(6, "datalist");
                builder.AddAttribute(7, "id", listId);
                foreach (var item in items)
                {
                    builder.OpenElement(8, "option");
                    builder.AddAttribute(9, "value", TextOf(item));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            else
            {
                var index = items.FindIndex(i => IsValue(i, Value));
                // No item of the value: the one whose text is the bound Text (a lookup bound by its text).
                if (index < 0 && Text != null) index = items.FindIndex(i => TextOf(i) == Text);
                builder.OpenElement(10, "select");
                builder.AddAttribute(11, "class", Css("form-select", InputCssClass));
                builder.AddAttribute(12, "disabled", !Enabled || ReadOnly);
                AddAttributes(builder, 13);
                builder.AddAttribute(14, "value", index.ToString());
                builder.AddAttribute(15, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => OnSelect(e.Value?.ToString())));
                builder.AddElementReferenceCapture(16, r => Input = r);
                builder.OpenElement(17, "option");
                builder.AddAttribute(18, "value", "-1");
                builder.AddAttribute(19, "selected", index < 0);
                builder.AddContent(20, NullText);
                builder.CloseElement();
                for (var i = 0; i < items.Count; i++)
                {
                    builder.OpenElement(21, "option");
                    builder.AddAttribute(22, "value", i.ToString());
                    builder.AddAttribute(23, "selected", i == index);
                    builder.AddContent(24, TextOf(items[i]));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxTagBox<TData, TValue> : ListEditorBase<TData, TValue>
    {
        [Parameter] public IEnumerable<TValue> Values { get; set; }
        [Parameter] public EventCallback<IEnumerable<TValue>> ValuesChanged { get; set; }
        [Parameter] public Expression<Func<IEnumerable<TValue>>> ValuesExpression { get; set; }
        [Parameter] public IEnumerable<string> Tags { get; set; }
        [Parameter] public EventCallback<IEnumerable<string>> TagsChanged { get; set; }
        [Parameter] public Expression<Func<IEnumerable<string>>> TagsExpression { get; set; }
        [Parameter] public EventCallback<IEnumerable<TData>> SelectedItemsChanged { get; set; }
        [Parameter] public bool AllowCustomTags { get; set; }
        /// <summary>
        /// DropDownWidthMode is never read here, so suggestions appear in the browser's own
        /// datalist rather than in a DevExpress drop-down sized by this mode.
        /// </summary>
        [Parameter] public DropDownWidthMode DropDownWidthMode { get; set; }

        private readonly string listId = "dxtb" + Guid.NewGuid().ToString("N");

        // The chosen tags: the texts given in Tags, else the texts of the items whose values are in Values.
        private List<string> CurrentTags =>
            Tags?.ToList() ?? (Values ?? Enumerable.Empty<TValue>()).Select(v => ItemOf(v)).Where(i => i != null).Select(TextOf).ToList();

        private async Task SetTags(List<string> tags)
        {
            var items = tags.Select(t => DataItems.FirstOrDefault(i => TextOf(i) == t)).Where(i => i != null).ToList();
            Tags = tags;
            Values = items.Select(ValueOf).ToList();
            await TagsChanged.InvokeAsync(tags);
            await ValuesChanged.InvokeAsync(Values);
            await SelectedItemsChanged.InvokeAsync(items);
            NotifyFieldChanged(ValuesExpression);
            NotifyFieldChanged(TagsExpression);
        }

        private Task Add(string text)
        {
            var tags = CurrentTags;
            if (string.IsNullOrWhiteSpace(text) || tags.Contains(text)) return Task.CompletedTask;
            if (!AllowCustomTags && !DataItems.Any(i => TextOf(i) == text)) return Task.CompletedTask;
            tags.Add(text);
            return SetTags(tags);
        }

        private Task Remove(string text)
        {
            var tags = CurrentTags;
            tags.Remove(text);
            return SetTags(tags);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var tags = CurrentTags;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-tagbox form-control d-flex flex-wrap gap-1 align-items-center", CssClass));
            foreach (var tag in tags)
            {
                builder.OpenElement(2, "span");
                builder.SetKey(tag);
                builder.AddAttribute(3, "class", "badge text-bg-secondary");
                builder.AddContent(4, tag);
                if (!ReadOnly && Enabled)
                {
                    builder.OpenElement(5, "button");
                    builder.AddAttribute(6, "type", "button");
                    builder.AddAttribute(7, "class", "btn-close btn-close-white ms-1");
                    builder.AddAttribute(8, "style", "font-size:0.6em");
                    builder.AddAttribute(9, "aria-label", "Remove " + tag);
                    builder.AddAttribute(10, "onclick", EventCallback.Factory.Create(this, () => Remove(tag)));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            if (!ReadOnly && Enabled)
            {
                builder.OpenElement(11, "input");
                builder.AddAttribute(12, "list", listId);
                builder.AddAttribute(13, "class", Css("border-0 flex-grow-1", InputCssClass));
                builder.AddAttribute(14, "placeholder", tags.Count == 0 ? NullText : null);
                builder.AddAttribute(15, "value", "");
                AddAttributes(builder, 16);
                builder.AddAttribute(17, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Add(e.Value?.ToString())));
                builder.AddElementReferenceCapture(18, r => Input = r);
                builder.CloseElement();
                builder.OpenElement(19, "datalist");
                builder.AddAttribute(20, "id", listId);
                foreach (var item in DataItems.Where(i => !tags.Contains(TextOf(i))))
                {
                    builder.OpenElement(21, "option");
                    builder.AddAttribute(22, "value", TextOf(item));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxListBox<TData, TValue> : ListEditorBase<TData, TValue>
    {
        [Parameter] public IEnumerable<TValue> Values { get; set; }
        [Parameter] public EventCallback<IEnumerable<TValue>> ValuesChanged { get; set; }
        [Parameter] public Expression<Func<IEnumerable<TValue>>> ValuesExpression { get; set; }
        [Parameter] public ListBoxSelectionMode SelectionMode { get; set; }
        [Parameter] public bool ShowCheckboxes { get; set; }

        private async Task Toggle(TData item, bool on)
        {
            var value = ValueOf(item);
            var values = SelectionMode == ListBoxSelectionMode.Multiple ? (Values ?? Enumerable.Empty<TValue>()).ToList() : new List<TValue>();
            values.Remove(value);
            if (on) values.Add(value);
            Values = values;
            await ValuesChanged.InvokeAsync(values);
            NotifyFieldChanged(ValuesExpression);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var multiple = SelectionMode == ListBoxSelectionMode.Multiple;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-listbox list-group", CssClass));
            AddAttributes(builder, 2);
            foreach (var item in DataItems)
            {
                var current = item;
                var selected = Values?.Contains(ValueOf(item)) == true;
                builder.OpenElement(3, "label");
                builder.AddAttribute(4, "class", Css("list-group-item", selected && !ShowCheckboxes ? "active" : null));
                builder.OpenElement(5, "input");
                builder.AddAttribute(6, "type", multiple ? "checkbox" : "radio");
                builder.AddAttribute(7, "class", ShowCheckboxes ? "form-check-input me-2" : "visually-hidden");
                builder.AddAttribute(8, "checked", selected);
                builder.AddAttribute(9, "disabled", ReadOnly || !Enabled);
                builder.AddAttribute(10, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Toggle(current, multiple ? e.Value is true : true)));
                builder.CloseElement();
                builder.AddContent(11, TextOf(item));
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxRadioGroup<TData, TValue> : ListEditorBase<TData, TValue>
    {
        [Parameter] public IEnumerable<TData> Items { get; set; }

        protected override IEnumerable<TData> DataItems => Items ?? base.DataItems;
        [Parameter] public TValue Value { get; set; }
        [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
        [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }
        [Parameter] public RadioGroupLayout Layout { get; set; }

        private readonly string name = "dxrg" + Guid.NewGuid().ToString("N");

        private async Task Choose(TData item)
        {
            Value = ValueOf(item);
            await ValueChanged.InvokeAsync(Value);
            NotifyFieldChanged(ValueExpression);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-radio-group", CssClass));
            builder.AddAttribute(2, "role", "radiogroup");
            AddAttributes(builder, 3);
            foreach (var item in DataItems)
            {
                var current = item;
                builder.OpenElement(4, "label");
                builder.AddAttribute(5, "class", Css("form-check", Layout == RadioGroupLayout.Horizontal ? "form-check-inline" : null));
                builder.OpenElement(6, "input");
                builder.AddAttribute(7, "type", "radio");
                builder.AddAttribute(8, "class", "form-check-input");
                builder.AddAttribute(9, "name", name);
                builder.AddAttribute(10, "checked", IsValue(item, Value));
                builder.AddAttribute(11, "disabled", ReadOnly || !Enabled);
                builder.AddAttribute(12, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, _ => Choose(current)));
                builder.CloseElement();
                builder.OpenElement(13, "span");
                builder.AddAttribute(14, "class", "form-check-label");
                builder.AddContent(15, TextOf(item));
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
