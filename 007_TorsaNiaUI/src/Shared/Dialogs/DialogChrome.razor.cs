/*
 * Renders the shared frame of a modal dialog: a header with the modal title, an optional
 * description and an optional fullscreen toggle, then a body with the caller's Content above a
 * Buttons strip. The header div gets an id built in OnInitialized, and ToggleFullscreen later
 * hands that id to script. The content div is captured into ContentDiv during rendering and passed
 * to script once, after the first render. OkChrome, SelectChrome and YesNoCancelDlg fill Content
 * and Buttons with their own markup.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Shared.Dialogs
{
	public class DialogChrome : DialogComponentBase
    {
        [Parameter] public RenderFragment Content { get; set; }
        [Parameter] public RenderFragment Buttons { get; set; }
        [Parameter] public bool AllowFullscreen { get; set; } 
        /// <summary>
        /// Set by the element reference capture in BuildRenderTree. It holds a usable reference
        /// only after a render has happened, which is why it is read in OnAfterRenderAsync and not
        /// earlier.
        /// </summary>
        protected ElementReference ContentDiv;
        /// <summary>
        /// Built once in OnInitialized, so it stays the same across renders; for a hash code of
        /// 1234 it reads dialog-chrome-1234.
        /// </summary>
        string id;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<style>\r\n    .button-cont .dxbl-btn {\r\n        height: 1.9rem !important;\r\n    }\r\n</style>\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "id", id);
            builder.AddAttribute(3, "class", "d-flex justify-content-between blazored-modal-header");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "flex-column");
            builder.OpenElement(8, "h2");
            // Null-conditional, so a chrome without a modal instance renders an empty heading
            // instead of throwing.
            builder.AddContent(10, ModalInstance?.Title);
            builder.CloseElement();
            if (!string.IsNullOrEmpty(Description))
            {
                builder.OpenElement(11, "span");
                builder.AddAttribute(12, "class", "description");
                builder.AddContent(14, Description);
                builder.CloseElement();
            }
            builder.CloseElement();
            if (AllowFullscreen)
            {
                builder.OpenElement(15, "span");
                builder.AddAttribute(16, "class", "oi oi-resize-both text-white pointer-on-hover align-self-center");
                // Creating the callback with this as receiver makes Blazor re-render this
                // component after ToggleFullscreen finishes.
                builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleFullscreen));
                builder.AddAttribute(18, "title", "expand dialog");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n");
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "modal-body-content");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "chrome-content");
            builder.AddElementReferenceCapture(27, element => ContentDiv = element);
            builder.AddContent(28, Content);
            builder.CloseElement();
            builder.AddMarkupContent(29, "\r\n    ");
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "px-3 py-2 button-cont");
            builder.AddContent(33, Buttons);
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            id = "dialog-chrome-" + this.GetHashCode().ToString();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                await JSRuntime.InvokeVoidAsync("PHS.setupScrollObserver", ContentDiv);
            }
        }

        private async Task ToggleFullscreen()
        {
			await JSRuntime.InvokeVoidAsync("PHS.setModalFullscreenById", id);
			StateHasChanged();
		}
	}
}
