/*
 * Shows a modal confirmation inside DialogChrome: a message and two DevExpress buttons. The first
 * button closes the modal instance and the second cancels it, so the caller tells the answers
 * apart by whether the modal was closed or cancelled. ConfirmLabels changes only the button
 * captions, never what the buttons do. On initialization the base class is asked to focus the
 * element with class confirm-focus, which only the first button carries.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using System;
using System.Threading.Tasks;


namespace TorsaNia.UI.Shared.Dialogs
{
    public class Confirm : DialogComponentBase
    {
        [Parameter]
        public string ModalMessage { get; set; } = "";

        [Parameter]
        public bool IsHtml { get; set; }

        [Parameter]
        public ConfirmLabels ConfirmLabels { get; set; }

        /// <summary>
        /// Example: ConfirmLabels.YesNo gives "Yes"/"No"; any other value gives "Ok"/"Cancel".
        /// </summary>
        private string YesButtonText => ConfirmLabels == ConfirmLabels.YesNo ? "Yes" : "Ok";

        private string NoButtonText => ConfirmLabels == ConfirmLabels.YesNo ? "No" : "Cancel";

        protected override async Task OnInitializedAsync()
        {
            // The class name here must match the CssClass set on the primary button below, or
            // nothing gets focus.
            await FocusByClassName("confirm-focus");
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DialogChrome>(0);
            __builder.AddAttribute(1, "Description", Description);
            __builder.AddAttribute(2, "Content", (RenderFragment)((__builder2) => {
                __builder2.OpenElement(3, "div");
                __builder2.AddAttribute(4, "class", "mt-3 mb-2");
                // When IsHtml is true, ModalMessage is emitted as raw markup through MarkupString.
                // Otherwise it is added as text, which the renderer escapes.
                if (IsHtml)
                {
                __builder2.AddContent(5, (MarkupString)ModalMessage);
            }else{
                __builder2.AddContent(6, ModalMessage);
            }
                __builder2.CloseElement();
            }
            ));
            __builder.AddAttribute(7, "Buttons", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DevExpress.Blazor.DxButton>(8);
                // The affirmative button closes the modal normally, the result the caller treats
                // as confirmation.
                __builder2.AddAttribute(9, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ModalInstance.CloseAsync()));
                __builder2.AddAttribute(10, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Primary);
                __builder2.AddAttribute(11, "CssClass", "confirm-focus");
                __builder2.AddAttribute(12, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(13, YesButtonText);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(14, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxButton>(15);
                // The negative button cancels the modal instead of closing it, which is how a "No"
                // or "Cancel" answer reaches the caller.
                __builder2.AddAttribute(16, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ModalInstance.CancelAsync()));
                __builder2.AddAttribute(17, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Secondary);
                __builder2.AddAttribute(18, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(19, NoButtonText);
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
    }
}
