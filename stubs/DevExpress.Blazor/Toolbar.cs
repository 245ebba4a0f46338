// Stand-in for DevExpress.Blazor: DxToolbar and DxToolbarItem render a button bar; a click raises the item's Click and the toolbar's ItemClick.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public interface IToolbarItemInfo
    {
        string Name { get; }
        string Text { get; }
    }

    public class ToolbarItemClickEventArgs : EventArgs
    {
        public string ItemName { get; init; }
        public IToolbarItemInfo Info { get; init; }
        public MouseEventArgs MouseEventArgs { get; init; }
    }

    public class DxToolbar : DxComponentBase
    {
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public EventCallback<ToolbarItemClickEventArgs> ItemClick { get; set; }
        [Parameter] public ToolbarRenderStyleMode ItemRenderStyleMode { get; set; }
        [Parameter] public SizeMode? SizeMode { get; set; }
        /// <summary>
        /// DropDownDisplayMode is ignored in this stub, so sub-items always open as an inline
        /// dropdown list. DevExpress picks how the dropdown is shown from this value.
        /// </summary>
        [Parameter] public DropDownDisplayMode DropDownDisplayMode { get; set; }

        internal Task OnItemClick(ToolbarItemClickEventArgs args) => ItemClick.InvokeAsync(args);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-toolbar btn-toolbar d-flex align-items-center gap-1", CssClass));
            builder.AddAttribute(2, "role", "toolbar");
            AddAttributes(builder, 3);
            builder.OpenComponent<CascadingValue<DxToolbar>>(4);
            builder.AddComponentParameter(5, "Value", this);
            builder.AddComponentParameter(6, "IsFixed", true);
            builder.AddComponentParameter(7, "ChildContent", Items ?? ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class DxToolbarItem : DxComponentBase, IToolbarItemInfo
    {
        [CascadingParameter] private DxToolbar Toolbar { get; set; }
        [CascadingParameter] private DxToolbarItem ParentItem { get; set; }

        [Parameter] public string Id { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public string Text { get; set; }
        [Parameter] public string Tooltip { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public bool BeginGroup { get; set; }
        [Parameter] public ToolbarItemAlignment Alignment { get; set; }
        [Parameter] public ButtonRenderStyle RenderStyle { get; set; } = ButtonRenderStyle.Secondary;
        [Parameter] public RenderFragment<IToolbarItemInfo> Template { get; set; }
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public EventCallback<ToolbarItemClickEventArgs> Click { get; set; }

        private bool open;

        private async Task OnClick(MouseEventArgs e)
        {
            if (Items != null)
            {
                open = !open;
                return;
            }
            var args = new ToolbarItemClickEventArgs { ItemName = Name, Info = this, MouseEventArgs = e };
            await Click.InvokeAsync(args);
            if (Toolbar != null) await Toolbar.OnItemClick(args);
            ParentItem?.CloseDropDown();
        }

        internal void CloseDropDown()
        {
            open = false;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            var inMenu = ParentItem != null;
            builder.OpenElement(0, inMenu ? "li" : "div");
            builder.AddAttribute(1, "class", Css("dxbl-toolbar-item position-relative",
                Alignment == ToolbarItemAlignment.Right ? "ms-auto" : null, BeginGroup && !inMenu ? "ms-2" : null, CssClass));
            builder.AddAttribute(17, "id", Id);
            if (Template != null)
            {
                builder.AddContent(2, Template(this));
            }
            else
            {
                builder.OpenElement(3, "button");
                builder.AddAttribute(4, "type", "button");
                builder.AddAttribute(5, "class", inMenu ? "dropdown-item" : DxButton.ButtonClass(RenderStyle,
                    Toolbar?.ItemRenderStyleMode == ToolbarRenderStyleMode.Plain ? ButtonRenderStyleMode.Text : ButtonRenderStyleMode.Contained,
                    Toolbar?.SizeMode) + (Items != null ? " dropdown-toggle" : ""));
                builder.AddAttribute(6, "title", Tooltip);
                builder.AddAttribute(7, "disabled", !Enabled);
                AddAttributes(builder, 8);
                builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
                DxButton.RenderIcon(builder, IconCssClass);
                if (!string.IsNullOrEmpty(Text)) builder.AddContent(10, " " + Text);
                builder.CloseElement();
            }
            if (Items != null)
            {
                builder.OpenElement(11, "ul");
                builder.AddAttribute(12, "class", open ? "dropdown-menu show" : "dropdown-menu");
                builder.OpenComponent<CascadingValue<DxToolbarItem>>(13);
                builder.AddComponentParameter(14, "Value", this);
                builder.AddComponentParameter(15, "IsFixed", true);
                builder.AddComponentParameter(16, "ChildContent", Items);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
