/*
 * Renders a multi-select picker: a button whose caption summarizes the current selection opens a
 * DevExpress drop-down holding a checkbox list box over Data, with footer buttons to select all,
 * clear all or close. Every selection change, from the list box or the footer, is first stored in
 * Values and then passed to ValuesChanged, so a parent can two-way bind Values while the caption
 * still updates without one. IsOpen is local state shared by the button's click handler and the
 * drop-down's IsOpenChanged callback. The render tree is built by hand with fixed sequence
 * numbers.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Controls.Editors;

public class CyvirenDropDownList<TValue> : ComponentBase
{
    [Parameter]
    public string ButtonItemName { get; set; } = "Item";

    [Parameter]
    public string? ButtonItemNamePlural { get; set; }
        
    [Parameter]
    [EditorRequired]
    public string TextFieldName { get; set; } = null!;

    [Parameter]
    public IEnumerable<TValue> Data { get; set; } = new List<TValue>();
        
    [Parameter]
    public IEnumerable<TValue> Values { get; set; } = new List<TValue>();
        
    [Parameter]
    public EventCallback<IEnumerable<TValue>> ValuesChanged { get; set; }

    private bool IsOpen { get; set; }
        
    /// <summary>
    /// Caption built from the selection count, e.g. with ButtonItemName "Order": no values gives
    /// "Select an Order" (article "an" when StartsWithVowel is true), one value gives "1 Order
    /// selected", and three values with no plural set give "3 Orders selected". The plural is
    /// chosen for zero as well, but is only shown when Values is non-empty.
    /// </summary>
    private string ButtonTitle
    {
        get
        {
            string article = StringExtensions.StartsWithVowel(ButtonItemName) ? "an" : "a";
            string itemName = Values.Count() == 1 ? ButtonItemName : ButtonItemNamePlural ?? $"{ButtonItemName}s";

            return Values.Any() ? $"{Values.Count()} {itemName} selected" : $"Select {article} {ButtonItemName}";
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .cyviren-ddl {}\r\n\r\n    .cyviren-ddl .dxbl-dropdown-body {\r\n        padding: 0 !important;\r\n    }\r\n\r\n    .cyviren-lb {\r\n        width: 100%   \r\n    }\r\n\r\n    .cyviren-lb li{\r\n        white-space: nowrap;\r\n    }\r\n</style>\r\n                \r\n");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "cyviren-ddl");

        builder.OpenElement(3, "div");
        // This id is what the drop-down's PositionTarget selector points at, so the popup is
        // placed below this button's container.
        builder.AddAttribute(4, "id", "dropdown-customization-target-container");
        builder.OpenComponent<DxButton>(5);
        // The button only flips IsOpen; the drop-down reads it through its IsOpen parameter on the
        // next render.
        builder.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { IsOpen = !IsOpen; }));
        builder.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Primary);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(content => content.AddContent(9, ButtonTitle)));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(10, "\r\n    ");

        builder.OpenComponent<DxDropDown>(11);
        builder.AddComponentParameter(12, "CssClass", "cyviren-ddl");
        builder.AddComponentParameter(13, "MinWidth", "230px");
        builder.AddComponentParameter(14, "Width", "max(max-content, 250px)");
        builder.AddComponentParameter(15, "PositionMode", DropDownPositionMode.Bottom);
        builder.AddComponentParameter(16, "PositionTarget", "#dropdown-customization-target-container");
        builder.AddComponentParameter(17, "RestrictionTarget", "#Navigation-DropDown-Customization");
        builder.AddComponentParameter(18, "CloseMode", DropDownCloseMode.Close);
        builder.AddComponentParameter(19, "PreventCloseOnPositionTargetClick", true);
        builder.AddComponentParameter(20, "HeaderVisible", false);
        builder.AddComponentParameter(21, "FooterVisible", true);
        builder.AddComponentParameter(22, "IsOpen", IsOpen);
        // Writes closes made by the drop-down itself back to IsOpen; if IsOpen stayed true after
        // such a close, the next button click would set it to false and leave the popup shut.
        builder.AddComponentParameter(23, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { IsOpen = value; }));

        // The list box uses TValue for both item and value type, so the selected values are the
        // Data items themselves; TextFieldName names the member shown as each row's text.
        builder.AddAttribute(24, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => body =>
        {
            body.OpenComponent<DxListBox<TValue, TValue>>(25);
            body.AddComponentParameter(26, "Data", Data);
            body.AddComponentParameter(27, "TextFieldName", TextFieldName);
            body.AddComponentParameter(28, "SelectionMode", ListBoxSelectionMode.Multiple);
            body.AddComponentParameter(29, "ShowCheckboxes", true);
            body.AddComponentParameter(30, "CssClass", "cyviren-lb");
            body.AddComponentParameter(31, "Values", Values);
            // Selection edits go through ValuesChangedInternal rather than straight to the parent,
            // so the local Values and the caption stay current.
            body.AddComponentParameter(32, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<TValue>>(this, ValuesChangedInternal));
            body.CloseComponent();
        }));

        builder.AddAttribute(33, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
        {
            footer.OpenElement(34, "div");
            footer.AddAttribute(35, "class", "my-1");

            footer.OpenComponent<DxButton>(36);
            footer.AddComponentParameter(37, "CssClass", "ms-2");
            footer.AddComponentParameter(38, "RenderStyle", ButtonRenderStyle.Secondary);
            footer.AddComponentParameter(39, "Text", "Select All");
            // SelectAll takes a clear flag, so false here selects every item and true below
            // empties the selection.
            footer.AddComponentParameter(40, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectAll(false)));
            footer.CloseComponent();

            footer.AddMarkupContent(41, "\r\n                ");

            footer.OpenComponent<DxButton>(42);
            footer.AddComponentParameter(43, "CssClass", "ms-2");
            footer.AddComponentParameter(44, "RenderStyle", ButtonRenderStyle.Secondary);
            footer.AddComponentParameter(45, "Text", "Clear All");
            footer.AddComponentParameter(46, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectAll(true)));
            footer.CloseComponent();

            footer.AddMarkupContent(47, "\r\n                ");

            footer.OpenComponent<DxButton>(48);
            footer.AddComponentParameter(49, "CssClass", "ms-2");
            footer.AddComponentParameter(50, "RenderStyle", ButtonRenderStyle.Primary);
            footer.AddComponentParameter(51, "Text", "OK");
            // OK closes through the popup's own close callback rather than by toggling IsOpen
            // directly.
            footer.AddComponentParameter(52, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, context.CloseCallback));
            footer.CloseComponent();

            footer.CloseElement();
        }));

        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// With clear set, Values becomes a new empty list; otherwise Values is set to the Data
    /// sequence itself. The parent is notified only when it supplied a ValuesChanged handler.
    /// </summary>
    private void SelectAll(bool clear)
    {
        Values = clear ? new List<TValue>() : Data;
        
        if (ValuesChanged.HasDelegate)
            ValuesChanged.InvokeAsync(Values);
    }

    /// <summary>
    /// Stores the list box's selection before forwarding it, so the caption and the list box
    /// reflect the change on the next render even when no parent handler is bound.
    /// </summary>
    private void ValuesChangedInternal(IEnumerable<TValue> values)
    {
        Values = values;

        if (ValuesChanged.HasDelegate)
            ValuesChanged.InvokeAsync(Values);
    }
}
