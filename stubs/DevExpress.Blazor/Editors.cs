// Stand-in for DevExpress.Blazor: the text editors (DxTextBox, DxMemo, DxEditorButton) bound through Text/TextChanged.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public abstract class DxEditorBase : DxComponentBase
    {
        [CascadingParameter] private EditContext EditContext { get; set; }

        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public string InputCssClass { get; set; }
        [Parameter] public string NullText { get; set; }
        [Parameter] public DataEditorClearButtonDisplayMode ClearButtonDisplayMode { get; set; } = DataEditorClearButtonDisplayMode.Never;
        [Parameter] public BindValueMode BindValueMode { get; set; }

        protected ElementReference Input;

        public ValueTask FocusAsync() => Input.FocusAsync();

        /// <summary>
        /// OnDelayedInput is treated like OnInput here, so every keystroke updates Text at once and
        /// InputDelay is never read, whereas DevExpress waits out InputDelay before it updates the
        /// value.
        /// </summary>
        protected string ChangeEvent => BindValueMode == BindValueMode.OnLostFocus ? "onchange" : "oninput";

        // Tells an enclosing EditForm that the bound field changed, so its validation runs.
        protected void NotifyFieldChanged<T>(Expression<Func<T>> expression)
        {
            if (EditContext != null && expression != null)
                EditContext.NotifyFieldChanged(FieldIdentifier.Create(expression));
        }

        protected void AddInputAttributes(RenderTreeBuilder builder, string type, string value)
        {
            builder.AddAttribute(100, "type", type);
            builder.AddAttribute(101, "class", Css("form-control", InputCssClass));
            builder.AddAttribute(102, "value", value);
            builder.AddAttribute(103, "placeholder", NullText);
            builder.AddAttribute(104, "readonly", ReadOnly);
            builder.AddAttribute(105, "disabled", !Enabled);
            AddAttributes(builder, 106);
        }

        protected void RenderClearButton(RenderTreeBuilder builder, bool hasValue, Func<Task> clear)
        {
            if (ClearButtonDisplayMode != DataEditorClearButtonDisplayMode.Auto || !hasValue || ReadOnly || !Enabled) return;
            builder.OpenElement(200, "button");
            builder.AddAttribute(201, "type", "button");
            builder.AddAttribute(202, "class", "btn btn-outline-secondary dxbl-edit-btn-clear");
            builder.AddAttribute(203, "aria-label", "Clear");
            builder.AddAttribute(204, "onclick", EventCallback.Factory.Create(this, clear));
            builder.AddContent(205, "×");
            builder.CloseElement();
        }
    }

    public abstract class DxTextEditorBase : DxEditorBase
    {
        [Parameter] public string Text { get; set; }
        [Parameter] public EventCallback<string> TextChanged { get; set; }
        [Parameter] public Expression<Func<string>> TextExpression { get; set; }

        protected async Task SetText(string text)
        {
            Text = text;
            await TextChanged.InvokeAsync(text);
            NotifyFieldChanged(TextExpression);
        }
    }

    public class DxTextBox : DxTextEditorBase
    {
        [Parameter] public string Id { get; set; }
        [Parameter] public bool Password { get; set; }
        // Optional: the UI's editors hand on an int? (maxlength="@MaxLength" binds here), or text as an input's own attribute ("20").
        [Parameter] public object MaxLength { get; set; }
        [Parameter] public int? InputDelay { get; set; }
        [Parameter] public RenderFragment Buttons { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-text-edit input-group", CssClass));
            builder.OpenElement(2, "input");
            builder.AddAttribute(3, "id", Id);
            if (MaxLength is int n ? n > 0 : MaxLength != null) builder.AddAttribute(4, "maxlength", MaxLength);
            AddInputAttributes(builder, Password ? "password" : "text", Text);
            builder.AddAttribute(5, ChangeEvent, EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(6, r => Input = r);
            builder.CloseElement();
            RenderClearButton(builder, !string.IsNullOrEmpty(Text), () => SetText(null));
            builder.AddContent(7, Buttons);
            builder.CloseElement();
        }
    }

    public class DxMemo : DxTextEditorBase
    {
        [Parameter] public int Rows { get; set; } = 2;
        [Parameter] public MemoResizeMode ResizeMode { get; set; } = MemoResizeMode.Vertical;
        [Parameter] public string TextAreaCssClass { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-memo-edit", CssClass));
            builder.OpenElement(2, "textarea");
            builder.AddAttribute(3, "class", Css("form-control", InputCssClass, TextAreaCssClass));
            builder.AddAttribute(4, "rows", Rows);
            builder.AddAttribute(5, "style", ResizeMode == MemoResizeMode.Disabled ? "resize:none" : "resize:vertical");
            builder.AddAttribute(6, "placeholder", NullText);
            builder.AddAttribute(7, "readonly", ReadOnly);
            builder.AddAttribute(8, "disabled", !Enabled);
            AddAttributes(builder, 9);
            builder.AddAttribute(10, "value", Text);
            builder.AddAttribute(11, ChangeEvent, EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(12, r => Input = r);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxEditorButton : DxComponentBase
    {
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public string Tooltip { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", "button");
            builder.AddAttribute(2, "class", Css("btn btn-outline-secondary dxbl-edit-btn", CssClass));
            builder.AddAttribute(3, "title", Tooltip);
            builder.AddAttribute(4, "disabled", !Enabled);
            AddAttributes(builder, 5);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => Click.InvokeAsync(e)));
            DxButton.RenderIcon(builder, IconCssClass);
            builder.CloseElement();
        }
    }
}
