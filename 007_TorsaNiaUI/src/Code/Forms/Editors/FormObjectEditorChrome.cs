/*
 * Draws the shared modal frame around an editor: a backdrop, a positioned container that holds the
 * editor's ChildContent, and a footer with Remove Phrase, Clear and Close actions. Remove Phrase,
 * Clear and Escape each close the enclosing Blazored modal directly with a FormObjectEditResult:
 * Delete, OK with a null value, and Cancel. Close is handed back to the editor through
 * CloseClicked. RequestFocus fires once after the first render and again when Tab is pressed on
 * the Close link, so the host editor decides where focus lands.
 */
using System.Threading.Tasks;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class FormObjectEditorChrome : ComponentBase
    {
        /// <summary>
        /// Supplied by the enclosing Blazored modal. The Remove Phrase, Clear and Escape handlers
        /// call CloseAsync on it, so the component must be rendered inside a modal.
        /// </summary>
        [CascadingParameter]
        public BlazoredModalInstance ModalInstance { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Parameter]
        public string PositionStyles { get; set; }

        [Parameter]
        public EventCallback CloseClicked { get; set;  }

        [Parameter]
        public EventCallback RequestFocus { get; set; }

        [Parameter]
        public string ClearLabel { get; set; } = "Clear Selection";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The backdrop is a sibling placed before the container, not a child of it.
            builder.AddMarkupContent(0, "<div class=\"editor-overlay\"></div>");

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "editor-container");
            builder.AddAttribute(3, "style", PositionStyles);
            // Escape is caught on keyup at the container, so it works from any focused control
            // inside, including the editor's ChildContent.
            builder.AddAttribute(4, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));

            builder.OpenElement(5, "div");
            builder.AddContent(6, ChildContent);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "d-flex flex-md-row p-2");

            builder.OpenComponent<CyvirenNavLink>(9);
            builder.AddComponentParameter(10, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, RemovePhrase));
            builder.AddComponentParameter(11, "tabindex", "0");
            // The link text is built in its own nested builder, so its sequence number 13 is
            // separate from the outer numbering.
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(content => content.AddContent(13, "Remove Phrase")));
            builder.CloseComponent();

            builder.OpenComponent<CyvirenNavLink>(14);
            builder.AddComponentParameter(15, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, Clear));
            builder.AddComponentParameter(16, "class", "ms-2");
            builder.AddComponentParameter(17, "tabindex", "0");
            builder.AddComponentParameter(18, "ChildContent", (RenderFragment)(content => content.AddContent(19, ClearLabel)));
            builder.CloseComponent();

            builder.OpenElement(20, "a");
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseClicked));
            builder.AddAttribute(22, "class", "ms-auto close-btn clickable");
            builder.AddAttribute(23, "tabindex", "0");
            builder.AddAttribute(24, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, DoKeyPress));
            // The default action is suppressed for every keydown on the Close link, so Tab does
            // not move focus by itself. DoKeyPress instead raises RequestFocus, which keeps Tab
            // cycling inside the editor.
            builder.AddEventPreventDefaultAttribute(25, "onkeydown", true);
            builder.AddContent(26, "Close");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        private void RemovePhrase()
        {
            FormObjectEditResult result = new FormObjectEditResult()
                {
                    Result = EditResult.Delete
                };
            // A Delete result tells the caller to remove the phrase instead of storing a value.
            ModalInstance.CloseAsync(ModalResult.Ok(result));
        }


        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // This runs only on the first render, so the host's focus logic is applied once
                // when the editor opens, not on every re-render.
                RequestFocus.InvokeAsync();
            }
        }

        private void Clear()
        {
            // Clearing is an OK result with a null EditValue, which is different from Cancel: the
            // caller stores an empty value.
            FormObjectEditResult valueResult = new FormObjectEditResult()
            {
                Result = EditResult.OK,
                EditValue = null
            };
            ModalInstance.CloseAsync(ModalResult.Ok(valueResult));

        }


        private void OnKeyPress(KeyboardEventArgs args)
        {
            if (args.Key == "Escape")
            {
                FormObjectEditResult valueResult = new FormObjectEditResult()
                    {
                        Result = EditResult.Cancel
                    };
                // At the modal level Escape closes as Ok, but the result carries Cancel. Callers
                // must read Result rather than the modal outcome.
                ModalInstance.CloseAsync(ModalResult.Ok(valueResult));
            }
        }

        private async Task DoKeyPress(KeyboardEventArgs args)
        {
            // Shift+Tab is excluded, so only a forward Tab on the Close link sends focus back to
            // the editor.
            if (args.Key == "Tab" && !args.ShiftKey)
            {
                await this.RequestFocus.InvokeAsync();
            }
        }
    }
}
