/*
 * Drop-down button that opens a DevExpress context menu under the element whose id is Id. ShowMenu
 * asks JS interop for that element's bounding rectangle and lets the OnBeforeOpen callback receive
 * the child content first. It then shows the menu at the rectangle's lower-left corner, or at the
 * mouse event's position if no rectangle came back.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.JsInterop;

namespace TorsaNia.UI.Code.Controls
{
    public partial class PhsDropDownButton: PhsComponentBase
    {
        [Inject]
        public IJSUtil JsUtil { get; set; }

        [Parameter]
        public string Text { get; set; } = "Actions";

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Parameter]
        public SizeMode SizeMode { get; set; }

        [Parameter]
        public EventCallback<RenderFragment> OnBeforeOpen { get; set; }

        [Parameter]
        public EventCallback<ContextMenuItemClickEventArgs> ItemClick { get; set; }
        [Parameter]
        public bool UseIconButton { get; set; }

        /// <summary>
        /// Defaults to a new GUID for each instance, so the rectangle lookup targets this button
        /// unless the caller supplies an Id.
        /// </summary>
        [Parameter]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Parameter]
        public string IconCss { get; set; } = "oi oi-caret-bottom ms-2";

        [Parameter]
        public bool Enabled { get; set; } = true;

        private DxContextMenu ContextMenu { get; set; }

        private async Task ShowMenu(MouseEventArgs e)
        {
            var res = await JsUtil.GetBoundingRect(Id);
            if (OnBeforeOpen.HasDelegate) {
                await OnBeforeOpen.InvokeAsync(ChildContent);
            }

            if(res == null)
            {
                ContextMenu.ShowAsync(e);
            }
            else
            {
                // Shifts the menu 2 left and 2 down from the corner; for example, Left 100 and
                // Bottom 40 give 98, 42.
                ContextMenu.ShowAsync(res.Left - 2, res.Bottom + 2);
            }
        }
    }
}
