/*
 * Shows a message in a modal that has only an Ok button, as plain text or as HTML.
 */
#nullable disable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class OkDlg : PhsComponentBase
    {
        [Parameter]
        public bool IsHtml { get; set; }

        /// <summary>
        /// Defaults to empty, which renders an empty message block.
        /// </summary>
        [Parameter]
        public string ModalMessage { get; set; } = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkChrome>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(2, "div");
                content.AddAttribute(3, "class", "mt-3 mb-2");
                if (IsHtml)
                {
                    // MarkupString inserts ModalMessage as raw HTML, while the else branch lets
                    // Blazor encode it as text.
                    content.AddContent(4, new MarkupString(ModalMessage));
                }
                else
                {
                    content.AddContent(5, ModalMessage);
                }
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
