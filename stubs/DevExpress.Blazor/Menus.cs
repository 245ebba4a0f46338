// Stand-in for DevExpress.Blazor: DxContextMenu and DxDropDownButton with their items; a click raises the item's and the menu's callbacks.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public interface IContextMenuItemInfo
    {
        string Text { get; }
        string Name { get; }
    }

    public class ContextMenuItemClickEventArgs : EventArgs
    {
        public IContextMenuItemInfo ItemInfo { get; init; }
        public MouseEventArgs MouseEventArgs { get; init; }
    }

    public class DxContextMenu : DxComponentBase
    {
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public EventCallback<ContextMenuItemClickEventArgs> ItemClick { get; set; }

        private bool shown;
        private double x, y;

        public Task ShowAsync(MouseEventArgs args)
        {
            x = args?.ClientX ?? 0;
            y = args?.ClientY ?? 0;
            shown = true;
            return InvokeAsync(StateHasChanged);
        }

        public Task ShowAsync(double x, double y)
        {
            this.x = x;
            this.y = y;
            shown = true;
            return InvokeAsync(StateHasChanged);
        }

        public Task HideAsync()
        {
            shown = false;
            return InvokeAsync(StateHasChanged);
        }

        internal async Task OnItemClick(DxContextMenuItem item, MouseEventArgs e)
        {
            var args = new ContextMenuItemClickEventArgs { ItemInfo = item, MouseEventArgs = e };
            shown = false;
            await item.Click.InvokeAsync(args);
            await ItemClick.InvokeAsync(args);
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!shown) return;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dxbl-context-menu-backdrop");
            builder.AddAttribute(2, "style", "position:fixed;inset:0;z-index:1049");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create(this, HideAsync));
            builder.AddAttribute(4, "oncontextmenu:preventDefault", true);
            builder.CloseElement();
            builder.OpenElement(5, "ul");
            builder.AddAttribute(6, "class", Css("dropdown-menu show dxbl-context-menu", CssClass));
            builder.AddAttribute(7, "style", FormattableString.Invariant($"position:fixed;z-index:1050;left:{x}px;top:{y}px"));
            AddAttributes(builder, 8);
            builder.OpenComponent<CascadingValue<DxContextMenu>>(9);
            builder.AddComponentParameter(10, "Value", this);
            builder.AddComponentParameter(11, "IsFixed", true);
            builder.AddComponentParameter(12, "ChildContent", Items);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class DxContextMenuItem : DxComponentBase, IContextMenuItemInfo
    {
        [CascadingParameter] private DxContextMenu Menu { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public bool BeginGroup { get; set; }
        /// <summary>
        /// Nested Items render here as an indented list inside the same menu, and the parent item
        /// gets no click handler, whereas DevExpress opens them as a submenu.
        /// </summary>
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public EventCallback<ContextMenuItemClickEventArgs> Click { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            if (BeginGroup)
            {
                builder.OpenElement(0, "li");
                builder.AddMarkupContent(1, "<hr class=\"dropdown-divider\">");
                builder.CloseElement();
            }
            builder.OpenElement(2, "li");
            builder.OpenElement(3, "button");
            builder.AddAttribute(4, "type", "button");
            builder.AddAttribute(5, "class", Css("dropdown-item", Enabled ? null : "disabled", CssClass));
            builder.AddAttribute(6, "disabled", !Enabled);
            AddAttributes(builder, 7);
            if (Items == null)
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => Menu?.OnItemClick(this, e) ?? Click.InvokeAsync(new ContextMenuItemClickEventArgs { ItemInfo = this, MouseEventArgs = e })));
            DxButton.RenderIcon(builder, IconCssClass);
            builder.AddContent(9, " " + Text);
            builder.CloseElement();
            if (Items != null)
            {
                builder.OpenElement(10, "ul");
                builder.AddAttribute(11, "class", "list-unstyled ps-3");
                builder.AddContent(12, Items);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public interface IDropDownButtonItemInfo
    {
        string Text { get; }
        bool DropDownToggleVisible { get; }
    }

    public class DropDownButtonItemClickEventArgs : EventArgs
    {
        public IDropDownButtonItemInfo ItemInfo { get; init; }
    }

    public class DxDropDownButton : DxComponentBase
    {
        [Parameter] public string Text { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public ButtonRenderStyle RenderStyle { get; set; }
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public EventCallback<DropDownButtonItemClickEventArgs> ItemClick { get; set; }

        private bool open;

        internal async Task OnItemClick(DxDropDownButtonItem item)
        {
            open = false;
            await ItemClick.InvokeAsync(new DropDownButtonItemClickEventArgs { ItemInfo = item });
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dropdown d-inline-block", CssClass));
            AddAttributes(builder, 2);
            builder.OpenElement(3, "button");
            builder.AddAttribute(4, "type", "button");
            builder.AddAttribute(5, "class", DxButton.ButtonClass(RenderStyle, ButtonRenderStyleMode.Contained, null) + " dropdown-toggle");
            // The stub's list closes only through this toggle or an item click, so a click
            // elsewhere on the page leaves it open, unlike the DevExpress drop-down button.
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create(this, () => open = !open));
            DxButton.RenderIcon(builder, IconCssClass);
            builder.AddContent(7, " " + Text);
            builder.CloseElement();
            builder.OpenElement(8, "ul");
            builder.AddAttribute(9, "class", open ? "dropdown-menu show" : "dropdown-menu");
            builder.OpenComponent<CascadingValue<DxDropDownButton>>(10);
            builder.AddComponentParameter(11, "Value", this);
            builder.AddComponentParameter(12, "IsFixed", true);
            builder.AddComponentParameter(13, "ChildContent", Items);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxDropDownButtonItem : DxComponentBase, IDropDownButtonItemInfo
    {
        [CascadingParameter] private DxDropDownButton Button { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool BeginGroup { get; set; }
        /// <summary>
        /// As in the context menu stub, nested Items become an indented list here rather than a
        /// DevExpress submenu.
        /// </summary>
        [Parameter] public RenderFragment Items { get; set; }

        public bool DropDownToggleVisible => Items != null;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (BeginGroup) builder.AddMarkupContent(0, "<li><hr class=\"dropdown-divider\"></li>");
            builder.OpenElement(1, "li");
            builder.OpenElement(2, "button");
            builder.AddAttribute(3, "type", "button");
            builder.AddAttribute(4, "class", Css("dropdown-item", CssClass));
            builder.AddAttribute(5, "disabled", !Enabled);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create(this, () => Button?.OnItemClick(this) ?? Task.CompletedTask));
            DxButton.RenderIcon(builder, IconCssClass);
            builder.AddContent(7, " " + Text);
            builder.CloseElement();
            if (Items != null)
            {
                builder.OpenElement(8, "ul");
                builder.AddAttribute(9, "class", "list-unstyled ps-3");
                builder.AddContent(10, Items);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
