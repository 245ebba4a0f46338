/*
 * Edits a date held as a string, with a calendar button that opens a drop-down positioned at the
 * text box. Picking a date writes its short-date text into Text, notifies the parent and closes
 * the drop-down. The per-instance textBoxId links the drop-down to the text box. The isOpen flag
 * is shared by the button click, the drop-down's IsOpenChanged and the date selection.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors;

public class PhsDateInput : PhsComponentBase
{
    [Parameter]
    public string? Text { get; set; }

    [Parameter]
    public EventCallback<string?> TextChanged { get; set; }

    [Parameter]
    public Expression<Func<string?>>? TextExpression { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public string? InputCssClass { get; set; }

    [Parameter]
    public int MaxLength { get; set; }

    /// <summary>
    /// Set true by the button, false after a pick, and otherwise follows what the drop-down
    /// reports.
    /// </summary>
    private bool isOpen;
    /// <summary>
    /// Assigned in OnInitialized, before the first render, so the "#" selector given to
    /// PositionTarget already matches the text box.
    /// </summary>
    private string? textBoxId;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTextBox>(0);
        builder.AddComponentParameter(1, "Id", textBoxId);
        builder.AddComponentParameter(2, "Text", Text);
        builder.AddComponentParameter(3, "TextExpression", TextExpression);
        builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, TextChanged));
        builder.AddComponentParameter(5, "CssClass", InputCssClass);
        builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        // A MaxLength left at 0 writes no maxlength to the input.
        if (MaxLength > 0)
            builder.AddAttribute(7, "maxlength", MaxLength);
        // Pushes every keystroke to the parent rather than waiting for the input to lose focus.
        builder.AddComponentParameter(8, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(9, "Buttons", (RenderFragment)(buttonsBuilder =>
        {
            buttonsBuilder.OpenComponent<DxEditorButton>(10);
            buttonsBuilder.AddComponentParameter(11, "IconCssClass", "oi oi-calendar");
            buttonsBuilder.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { isOpen = true; }));
            // With ReadOnly set, the button is disabled, so the calendar cannot be opened from it.
            buttonsBuilder.AddComponentParameter(13, "Enabled", !ReadOnly);
            buttonsBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.AddMarkupContent(14, "\r\n\r\n");

        builder.OpenComponent<DxDropDown>(15);
        builder.AddComponentParameter(16, "PositionTarget", "#" + textBoxId);
        builder.AddComponentParameter(17, "PositionMode", DropDownPositionMode.Left);
        builder.AddComponentParameter(18, "IsOpen", isOpen);
        builder.AddComponentParameter(19, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isOpen = value; }));
        builder.AddComponentParameter(20, "ChildContent", (RenderFragment)(contentBuilder =>
        {
            // No SelectedDate is passed, so the calendar does not show the date already typed in
            // Text.
            contentBuilder.OpenComponent<DxCalendar<DateTime>>(21);
            contentBuilder.AddComponentParameter(22, "SelectedDateChanged", EventCallback.Factory.Create<DateTime>(this, (DateTime d) => OnSelectedDateChanged(d)));
            contentBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // Derived from this instance's hash code, giving each instance its own id for the
        // drop-down's selector.
        this.textBoxId = $"date-input-{this.GetHashCode()}";
    }

    private void OnSelectedDateChanged(DateTime d)
    {
        // The output follows the current culture's short date pattern.
        this.Text = d.ToShortDateString();
        // The callback is not awaited, so isOpen is cleared before the parent finishes handling
        // the new text.
        this.TextChanged.InvokeAsync(this.Text);
        isOpen = false;
    }
}
