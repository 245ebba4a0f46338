/*
 * Modal editor for free text in a ten-row memo inside the shared editor chrome, whose clear button
 * is labelled Clear. It starts from the form object's EditValue, and on Close it returns the text
 * only if it changed and cancels otherwise. Enter without Shift closes the editor, and the memo
 * reference captured at render is used to focus it.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using System.Linq.Expressions;
using System.Timers;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Code.Forms.Editors;
public class TextEditor : FormObjectEditorBase
{
    public string? Text { get; set; }
    DxMemo Memo { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FormObjectEditorChrome>(0);
        builder.AddComponentParameter(1, "PositionStyles", PositionStyles);
        builder.AddComponentParameter(2, "CloseClicked", EventCallback.Factory.Create(this, Close));
        builder.AddComponentParameter(3, "ClearLabel", "Clear");
        builder.AddComponentParameter(4, "RequestFocus", EventCallback.Factory.Create(this, FocusToFirst));
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "border-bottom border-1");
        if (FormObject != null)
        {
            builder.OpenComponent<DxMemo>(9);
            builder.AddComponentParameter(10, "CssClass", "text-editor");
            builder.AddComponentParameter(11, "ResizeMode", MemoResizeMode.Disabled);
            builder.AddComponentParameter(12, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(13, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyDown));
            builder.AddComponentParameter(14, "Rows", 10);
            builder.AddComponentParameter(15, "Text", Text);
            builder.AddComponentParameter(16, "TextChanged", EventCallback.Factory.Create<string>(this, value => Text = value));
            builder.AddComponentParameter(17, "TextExpression", (Expression<Func<string?>>)(() => Text));
            // Captured so FocusToFirst can focus the memo when the chrome requests it; it is only
            // assigned once the memo has rendered.
            builder.AddComponentReferenceCapture(18, memo => Memo = (DxMemo)memo);
            builder.CloseComponent();
        }
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        Text = FormObject.EditValue;
    }

    public void Close()
    {
        // The comparison uses the edited text before line-ending conversion, so an unchanged value
        // cancels instead of returning.
        if (Text != FormObject.EditValue)
        {
            // Line breaks are converted to \r\n before returning, so "a\nb" becomes "a\r\nb"; null
            // stays null.
            Text = Text?.Replace("\n", "\r\n");
            ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(new FormObjectEditResult { Result = EditResult.OK, EditValue = Text }));
        }
        else
        {
            Cancel();
        }
    }

    private void OnKeyDown(KeyboardEventArgs args)
    {
        // Shift+Enter is not handled here and is left to the memo.
        if(args.Key == "Enter" && !args.ShiftKey)
        {
            Close();
        }        
    }

    private async Task FocusToFirst()
    {
        await Memo.FocusAsync();
    }

    /// <summary>
    /// Height is a fixed 237 whatever the content, wrapped in a completed task to match the async
    /// signature that the single-selection editor needs for measuring text.
    /// </summary>
    public static Task<int> GetEstimatedHeight(FormElementModel formObject, IJSUtil jSUtil) => Task.FromResult(237);
    public static int EstimatedWidth => 300;
}
