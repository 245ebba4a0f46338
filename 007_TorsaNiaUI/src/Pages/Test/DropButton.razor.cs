/*
 * Test page at /test/dropbutton that renders a DevExpress drop-down button with clipboard-style
 * items, including a nested "Paste Special" submenu, and a line below it showing the text of the
 * last chosen item. Every item click goes to OnItemClick, which stores the item in SelectedItem
 * only when that item does not open a submenu, and the paragraph reads SelectedItem on the next
 * render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using DevExpress.Blazor;
using Syncfusion.Blazor.ImageEditor;


namespace TorsaNia.UI.Pages.Test
{
    [Route("/test/dropbutton")]

    public class DropButton : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");

            builder.OpenComponent<DxDropDownButton>(1);
            builder.AddComponentParameter(2, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddComponentParameter(3, "Text", "Clipboard");
            builder.AddComponentParameter(4, "IconCssClass", "tb-icon tb-icon-paste");
            builder.AddComponentParameter(5, "CssClass", "me-1");
            // A single ItemClick handler on the button receives clicks from top-level and nested
            // items alike.
            builder.AddComponentParameter(6, "ItemClick", EventCallback.Factory.Create<DropDownButtonItemClickEventArgs>(this, OnItemClick));
            builder.AddComponentParameter(7, "Items", (RenderFragment)(items =>
            {
                items.OpenComponent<DxDropDownButtonItem>(8);
                items.AddComponentParameter(9, "Text", "Cut");
                items.AddComponentParameter(10, "IconCssClass", "menu-icon-cut menu-icon");
                items.CloseComponent();

                items.OpenComponent<DxDropDownButtonItem>(12);
                items.AddComponentParameter(13, "Text", "Copy");
                items.AddComponentParameter(14, "IconCssClass", "menu-icon-copy menu-icon");
                items.CloseComponent();

                items.OpenComponent<DxDropDownButtonItem>(16);
                items.AddComponentParameter(17, "Text", "Paste");
                items.AddComponentParameter(18, "IconCssClass", "tb-icon tb-icon-paste");
                items.CloseComponent();

                items.OpenComponent<DxDropDownButtonItem>(20);
                items.AddComponentParameter(21, "Text", "Paste Special");
                // BeginGroup starts a new group, so a separator is drawn above "Paste Special".
                items.AddComponentParameter(22, "BeginGroup", true);
                items.AddComponentParameter(23, "Items", (RenderFragment)(subItems =>
                {
                    subItems.OpenComponent<DxDropDownButtonItem>(24);
                    subItems.AddComponentParameter(25, "Text", "Paste Text Only");
                    subItems.CloseComponent();

                    subItems.OpenComponent<DxDropDownButtonItem>(27);
                    subItems.AddComponentParameter(28, "Text", "Paste Picture");
                    // This item is shown but cannot be clicked.
                    subItems.AddComponentParameter(29, "Enabled", false);
                    subItems.CloseComponent();

                    subItems.OpenComponent<DxDropDownButtonItem>(31);
                    subItems.AddComponentParameter(32, "Text", "Paste as Hyperlink");
                    subItems.CloseComponent();
                }));
                items.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(34, "p");
            builder.AddAttribute(35, "class", "demo-text cw-400 mt-2");
            builder.AddMarkupContent(36, "Selected item: ");
            builder.OpenElement(37, "b");
            // Before any click SelectedItem is null, so the bold text is empty.
            builder.AddContent(38, SelectedItem?.Text);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        #region DropDownButton
        IDropDownButtonItemInfo SelectedItem { get; set; }
        void OnItemClick(DropDownButtonItemClickEventArgs args) {
            // Items that open a submenu, such as "Paste Special", show a drop-down toggle and are
            // skipped, so opening the submenu keeps the previous selection.
            if (!args.ItemInfo.DropDownToggleVisible) {
                SelectedItem = args.ItemInfo;
            }
        }
        #endregion
    }
}
