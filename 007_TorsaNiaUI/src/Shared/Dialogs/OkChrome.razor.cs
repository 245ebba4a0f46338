/*
 * Wraps caller content in DialogChrome with a single primary Ok button that closes the modal
 * through ModalInstance.CloseAsync. The button carries the focus-button class. After the first
 * render, FocusByClassName targets that class, so the Ok button is the element it looks for.
 */
using DevExpress.Blazor;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class OkChrome : DialogComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // ChildContent is forwarded unchanged as DialogChrome's Content, just as Description
            // is passed straight through above.
            builder.AddAttribute(2, "Content", (RenderFragment)(content => content.AddContent(3, ChildContent)));
            builder.AddAttribute(4, "Buttons", (RenderFragment)(buttons =>
            {
                buttons.OpenComponent<DxButton>(5);
                buttons.AddComponentParameter(6, "CssClass", "focus-button");
                buttons.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Primary);
                buttons.AddComponentParameter(8, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ModalInstance.CloseAsync()));
                buttons.AddComponentParameter(9, "Text", "Ok");
                buttons.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
			if (firstRender)
			{
				await FocusByClassName("focus-button");
			}
		}
	}
}
