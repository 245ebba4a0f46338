/*
 * Asks the user for a block of text in a modal and returns it through OkCancelChrome when Ok is
 * pressed. The memo editor writes each keystroke into Text. Each re-render then recomputes from
 * Text whether Ok is enabled and whether Cancel must first ask for confirmation. On initialization
 * the text area is targeted by its CSS class.
 */
#nullable disable
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.BaseComponent;
using System.Linq.Expressions;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class MemoDlg : PhsComponentBase
    {
        [Parameter]
        public string InputCaption { get; set; }

        [Parameter]
        public string Width { get; set; }

        [Parameter]
        public int Rows { get; set; } = 4;

        /// <summary>
        /// Passed straight to the editor; the default of int.MaxValue sets no practical limit.
        /// </summary>
        [Parameter]
        public int MaxLength { get; set; } = int.MaxValue;

        [Parameter]
        public string Text { get; set; }

        /// <summary>
        /// Empty, null or whitespace-only text counts as invalid, so a value of three spaces
        /// disables Ok.
        /// </summary>
        private bool IsInvalid => string.IsNullOrWhiteSpace(Text);

        private OkCancelChrome okCancelChrome;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, nameof(OkCancelChrome.EnableOkButton), !IsInvalid);
            // Cancel asks for confirmation only when there is text worth keeping; with blank text
            // it closes without asking, since no CancelClicked handler is passed.
            builder.AddComponentParameter(2, nameof(OkCancelChrome.ConfirmCancel), !IsInvalid);
            builder.AddComponentParameter(3, nameof(OkCancelChrome.OkClicked), EventCallback.Factory.Create(this, Ok));
            builder.AddAttribute(4, nameof(OkCancelChrome.ChildContent), (RenderFragment)(content =>
            {
                content.OpenElement(5, "div");
                // Width is inserted verbatim into the inline style, so it must carry its own unit,
                // such as 400px.
                content.AddAttribute(6, "style", "width: " + Width);
                content.OpenComponent<DxFormLayout>(7);
                content.AddComponentParameter(8, "CssClass", "row-margin-0 mb-1");
                content.AddAttribute(9, "ChildContent", (RenderFragment)(items =>
                {
                    items.OpenComponent<DxFormLayoutItem>(10);
                    items.AddComponentParameter(11, "ColSpanMd", 12);
                    items.AddComponentParameter(12, "Caption", InputCaption);
                    items.AddComponentParameter(13, "CssClass", "phs-layout-no-padding");
                    items.AddAttribute(14, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        editor.OpenComponent<PhsMemo>(15);
                        // OnInput updates Text on each keystroke rather than on blur, so the Ok
                        // button's state follows the typing immediately.
                        editor.AddComponentParameter(16, "BindValueMode", BindValueMode.OnInput);
                        editor.AddComponentParameter(17, "TextAreaCssClass", "memo-dlg-input");
                        editor.AddComponentParameter(18, "Rows", Rows);
                        editor.AddComponentParameter(19, "MaxLength", MaxLength);
                        editor.AddComponentParameter(20, "Text", Text);
                        editor.AddComponentParameter(21, "TextChanged", EventCallback.Factory.Create<string>(this, value => Text = value));
                        editor.AddComponentParameter(22, "TextExpression", (Expression<Func<string>>)(() => Text));
                        editor.CloseComponent();
                    }));
                    items.CloseComponent();
                }));
                content.CloseComponent();
                content.CloseElement();
            }));
            builder.AddComponentReferenceCapture(23, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // Uses the same class as TextAreaCssClass above; renaming one requires renaming the
            // other.
            await SelectByClassName("memo-dlg-input");
        }

        private async Task Ok()
        {
            // Returns the text exactly as typed, without trimming.
            await okCancelChrome?.Select(Text);
        }
    }
}
