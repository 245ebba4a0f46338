// Stand-in for DevExpress.Blazor: DxDrawer (a side panel beside the target content) and DxSplitter with its panes.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class DxDrawer : DxComponentBase
    {
        [Parameter] public bool IsOpen { get; set; }
        [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }
        [Parameter] public RenderFragment BodyTemplate { get; set; }
        [Parameter] public RenderFragment TargetContent { get; set; }
        [Parameter] public DrawerMode Mode { get; set; }
        [Parameter] public DrawerPosition Position { get; set; }
        [Parameter] public string PanelWidth { get; set; } = "240px";
        [Parameter] public bool MiniModeEnabled { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var shown = IsOpen || MiniModeEnabled;
            // The collapsed mini panel is always 3.5rem wide in this stub; DevExpress sets that
            // width with a MiniPanelWidth parameter, which this class does not declare.
            var width = IsOpen ? PanelWidth : "3.5rem";
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-drawer d-flex h-100", Position == DrawerPosition.Right ? "flex-row-reverse" : null, CssClass));
            AddAttributes(builder, 2);
            if (shown)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "dxbl-drawer-panel border-end overflow-auto flex-shrink-0");
                builder.AddAttribute(5, "style", Mode == DrawerMode.Overlap && IsOpen ? $"position:absolute;z-index:1040;height:100%;width:{width}" : $"width:{width}");
                builder.AddContent(6, BodyTemplate);
                builder.CloseElement();
            }
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "dxbl-drawer-target flex-grow-1 overflow-auto");
            builder.AddContent(9, TargetContent);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxSplitter : DxComponentBase
    {
        [Parameter] public Orientation Orientation { get; set; }
        [Parameter] public RenderFragment Panes { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-splitter d-flex h-100 w-100", Orientation == Orientation.Vertical ? "flex-column" : "flex-row", CssClass));
            AddAttributes(builder, 2);
            builder.OpenComponent<CascadingValue<DxSplitter>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", Panes);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class DxSplitterPane : DxComponentBase
    {
        [CascadingParameter] private DxSplitter Splitter { get; set; }

        [Parameter] public string Size { get; set; }
        [Parameter] public bool AllowCollapse { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private bool collapsed;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var vertical = Splitter?.Orientation == Orientation.Vertical;
            var size = collapsed ? "flex:0 0 1.5rem" : string.IsNullOrEmpty(Size) ? "flex:1 1 0" : $"flex:0 0 {Size}";
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-splitter-pane position-relative overflow-auto", vertical ? "border-bottom" : "border-end", CssClass));
            builder.AddAttribute(2, "style", size);
            if (AllowCollapse)
            {
                builder.OpenElement(3, "button");
                builder.AddAttribute(4, "type", "button");
                builder.AddAttribute(5, "class", "btn btn-link btn-sm position-absolute top-0 end-0 p-0");
                builder.AddAttribute(6, "aria-label", collapsed ? "Expand" : "Collapse");
                builder.AddAttribute(7, "onclick", EventCallback.Factory.Create(this, () => collapsed = !collapsed));
                builder.AddContent(8, collapsed ? "»" : "«");
                builder.CloseElement();
            }
            if (!collapsed) builder.AddContent(9, ChildContent);
            builder.CloseElement();
        }
    }
}
