/*
 * Asks a yes/no question given by Message inside DialogChrome, with Cancel as a third choice. Yes
 * and No both close with an Ok result that holds a YesNoResult. Cancel closes with a Cancel
 * result, so a caller can tell an answer from a dismissal by the result kind and then read Yes or
 * No from its data. Focus is aimed at the Yes button through its ync-focus class.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class YesNoCancelDlg : DialogComponentBase
    {
        [Parameter] public string Message { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddAttribute(2, "Content", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "class", "mt-3 mb-2");
                content.AddContent(5, Message);
                content.CloseElement();
            }));
            builder.AddAttribute(6, "Buttons", (RenderFragment)(buttons =>
            {
                buttons.OpenComponent<DxButton>(7);
                // The lambda fixes the answer for each button, so one handler serves both Yes and
                // No.
                buttons.AddComponentParameter(8, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnYesNoClick(YesNoResult.Yes)));
                buttons.AddComponentParameter(9, "RenderStyle", ButtonRenderStyle.Primary);
                buttons.AddComponentParameter(10, "Text", "Yes");
                // Only the Yes button carries this class, which makes it the element
                // FocusByClassName targets.
                buttons.AddComponentParameter(11, "CssClass", "ync-focus");
                buttons.CloseComponent();
                buttons.AddMarkupContent(12, "\r\n        ");
                buttons.OpenComponent<DxButton>(13);
                buttons.AddComponentParameter(14, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnYesNoClick(YesNoResult.No)));
                buttons.AddComponentParameter(15, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddComponentParameter(16, "Text", "No");
                buttons.CloseComponent();
                buttons.AddMarkupContent(17, "\r\n        ");
                buttons.OpenComponent<DxButton>(18);
                buttons.AddComponentParameter(19, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClick));
                buttons.AddComponentParameter(20, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddComponentParameter(21, "Text", "Cancel");
                buttons.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
			await FocusByClassName("ync-focus");
		}

        public async Task OnYesNoClick(YesNoResult res)
        {
            await Close(Blazored.Modal.Services.ModalResult.Ok(res));
        }

        /// <summary>
        /// Unlike OnYesNoClick, this sends no data, so the Cancel result carries no YesNoResult.
        /// </summary>
        public async Task OnCancelClick()
        {
            await Close(Blazored.Modal.Services.ModalResult.Cancel());
        }
	}
}
