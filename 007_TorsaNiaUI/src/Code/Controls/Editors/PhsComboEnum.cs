/*
 * Lets the user pick one or several values of an enum through DevExpress editors. When no Data is
 * passed, OnInitialized builds the item list from the enum, removes the ids in ValuesToIgnore and
 * optionally sorts it. BuildRenderTree then renders either a tag box bound to Values or a combo
 * box bound to Value, and passes the parent's bindings through unchanged. Inactive items are drawn
 * in red, and an inactive selected value adds a CSS class through GetInputClass. A
 * ValidationMessage is added only inside an EditContext.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors;

public class PhsComboEnum<TValue> : ComponentBase
{
    [Parameter]
    public List<EnumData> Data { get; set; } = new();

    [Parameter]
    public TValue? Value { get; set; }

    [Parameter]
    public EventCallback<TValue?> ValueChanged { get; set; }

    [Parameter]
    public Expression<Func<TValue?>>? ValueExpression { get; set; }

    [Parameter]
    public IEnumerable<TValue?>? Values { get; set; }

    [Parameter]
    public EventCallback<IEnumerable<TValue?>?> ValuesChanged { get; set; }

    [Parameter]
    public Expression<Func<IEnumerable<TValue?>>>? ValuesExpression { get; set; }

    /// <summary>
    /// Ids are cast to int and compared; this is applied only when the list is built from the enum,
    /// not to caller-supplied Data.
    /// </summary>
    [Parameter]
    public List<int>? ValuesToIgnore { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; } = false;

    [Parameter]
    public string? CssClass { get; set; }

    [Parameter]
    public string? InputCssClass { get; set; }

    /// <summary>
    /// The element id the page focuses the combo by.
    /// </summary>
    [Parameter]
    public string? Id { get; set; }

    /// <summary>
    /// Sorts by Description, and only when CustomSort is null.
    /// </summary>
    [Parameter]
    public bool OrderAlphabetically { get; set; }

    [Parameter]
    public Comparison<EnumData>? CustomSort { get; set; }

    [Parameter]
    public bool ShowClearButton { get; set; } = true;

    /// <summary>
    /// False when a value is required: the clear button, which would set the value to null, is not shown.
    /// </summary>
    [Parameter]
    public bool AllowNull { get; set; } = true;

    /// <summary>
    /// A filter's empty choice (a lookup grid's filter row sets it): the clear button, which sets the value to null, is shown.
    /// </summary>
    [Parameter]
    public bool IncludeEmpty { get; set; }

    [Parameter]
    public PhsComboEnumMode Mode { get; set; }

    [CascadingParameter]
    private Microsoft.AspNetCore.Components.Forms.EditContext? CurrentEditContext { get; set; }

    /// <summary>
    /// The enum read to build Data; when null, TValue itself is used.
    /// </summary>
    [Parameter]
    public Type? EnumType { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Only the parameter pair for the chosen mode is passed: Values/ValuesChanged for the tag
        // box, Value/ValueChanged for the combo.
        if (Mode == PhsComboEnumMode.MultiSelect)
        {
            builder.OpenComponent<DxTagBox<EnumData, TValue>>(0);
            builder.AddComponentParameter(1, "Data", this.Data);
            builder.AddComponentParameter(2, "TextFieldName", "Description");
            builder.AddComponentParameter(3, "ValueFieldName", "Id");
            builder.AddComponentParameter(4, "Values", Values);
            builder.AddComponentParameter(5, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<TValue>>(this, ValuesChanged));
            builder.AddComponentParameter(6, "ValuesExpression", ValuesExpression);
            // In multi-select mode the clear button ignores ShowClearButton, AllowNull and
            // IncludeEmpty.
            builder.AddComponentParameter(7, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
            builder.AddComponentParameter(8, "CssClass", CssClass);
            builder.AddComponentParameter(9, "InputCssClass", GetInputClass());
            builder.AddComponentParameter(10, "ReadOnly", ReadOnly);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<DxComboBox<EnumData, TValue>>(11);
            builder.AddComponentParameter(12, "Data", this.Data);
            builder.AddComponentParameter(13, "CssClass", CssClass);
            builder.AddComponentParameter(14, "InputCssClass", GetInputClass());
            builder.AddComponentParameter(15, "TextFieldName", "Description");
            builder.AddComponentParameter(16, "ValueFieldName", "Id");
            builder.AddComponentParameter(17, "Value", Value);
            builder.AddComponentParameter(18, "ValueExpression", ValueExpression);
            builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<TValue>(this, ValueChanged));
            builder.AddComponentParameter(20, "DropDownTriggerMode", DropDownTriggerMode.Input);
            builder.AddComponentParameter(21, "SearchMode", ListSearchMode.AutoSearch);
            builder.AddComponentParameter(22, "SearchFilterCondition", ListSearchFilterCondition.Contains);
            // ShowClearButton alone is not enough; for example, AllowNull false with IncludeEmpty
            // false hides the button even when ShowClearButton is true.
            builder.AddComponentParameter(23, "ClearButtonDisplayMode", ShowClearButton && (AllowNull || IncludeEmpty) ? DataEditorClearButtonDisplayMode.Auto : DataEditorClearButtonDisplayMode.Never);
            builder.AddComponentParameter(24, "ReadOnly", ReadOnly);
            builder.AddAttribute(25, "autocomplete", "nope");
            builder.AddAttribute(32, "id", Id);
            // Wraps each description in a span styled by GetItemStyle, so inactive entries show in
            // red.
            builder.AddComponentParameter(26, "ItemDisplayTemplate", (RenderFragment<ComboBoxItemDisplayTemplateContext<EnumData>>)(context => itemBuilder =>
            {
                var item = context.DataItem;
                if (item != null)
                {
                    itemBuilder.OpenElement(27, "span");
                    itemBuilder.AddAttribute(28, "style", GetItemStyle(item));
                    itemBuilder.AddContent(29, item.Description);
                    itemBuilder.CloseElement();
                }
            }));
            builder.CloseComponent();
        }

        // The message is keyed to ValueExpression, so in multi-select mode it appears only if
        // ValueExpression is also passed.
        if (ValueExpression != null && CurrentEditContext != null)
        {
            builder.OpenComponent<ValidationMessage<TValue>>(30);
            builder.AddComponentParameter(31, "For", ValueExpression);
            builder.CloseComponent();
        }
    }

    protected override void OnInitialized()
    {
        # region Configure List Data Source

        // Runs once at initialization. Non-empty caller Data is kept as given, neither filtered
        // nor sorted, and later parameter changes do not rebuild the list.
        if (this.Data == null || this.Data.Count == 0)
        {
            var enumType = EnumType ?? typeof(TValue);
            // The "!= true" test keeps every item when ValuesToIgnore is null; if GetData returns
            // null, Data becomes null.
            this.Data = Util.EnumHelper.GetData(enumType)?.Where(x => ValuesToIgnore?.Contains((int)x.Id) != true).ToList();

            if (CustomSort != null)
            {
                // Sorts the list in place; CustomSort takes precedence over OrderAlphabetically.
                this.Data?.Sort(CustomSort);
            }
            else if (this.OrderAlphabetically)
            {
                this.Data = this.Data?.OrderBy(x => x.Description).ToList();
            }
        }

        #endregion
    }

    /// <summary>
    /// Looks up the item whose Id equals Value. For example, InputCssClass "x" with an inactive
    /// selection gives "x inactive-selected". If no item matches, Find returns null and the class
    /// is not added. Only Value is checked, never Values.
    /// </summary>
    private string GetInputClass()
    {
        var result = this.InputCssClass;
        if (this.Value != null)
        {
            if (this.Data?.Find(x => this.Value.Equals(x.Id))?.Active == false)
            {
                result += " inactive-selected";
            }
        }
        return result;
    }

    private string GetItemStyle(EnumData item)
    {
        if (item.Active == false)
        {
            return "color: red;";
        }

        return "";
    }

    public enum PhsComboEnumMode
    {
        SingleSelect,
        MultiSelect
    }
}
