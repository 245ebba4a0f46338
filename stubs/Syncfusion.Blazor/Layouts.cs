// Stand-in for Syncfusion.Blazor: SfSplitter lays its panes side by side with collapse buttons and raises OnResizeStop when a pane's size is set.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Layouts
{
    public class ResizingEventArgs : EventArgs
    {
        public List<double> PaneSize { get; init; }
    }

    public class SfSplitter : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public double SeparatorSize { get; set; } = 1;
        /// <summary>
        /// EnablePersistence is accepted but does nothing in this stub, unlike Syncfusion, which
        /// keeps the splitter's pane sizes across page reloads.
        /// </summary>
        [Parameter] public bool EnablePersistence { get; set; }

        internal SplitterEvents Events;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-splitter d-flex flex-row");
            builder.AddAttribute(2, "style", $"width:{Width ?? "100%"};height:{Height ?? "100%"}");
            builder.OpenComponent<CascadingValue<SfSplitter>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class SplitterEvents : ComponentBase
    {
        [CascadingParameter] private SfSplitter Splitter { get; set; }

        [Parameter] public EventCallback<ResizingEventArgs> OnResizeStop { get; set; }

        protected override void OnParametersSet()
        {
            if (Splitter != null) Splitter.Events = this;
        }
    }

    public class SplitterPanes : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => builder.AddContent(0, ChildContent);
    }

    public class SplitterPane : ComponentBase
    {
        [CascadingParameter] private SfSplitter Splitter { get; set; }

        [Parameter] public RenderFragment ContentTemplate { get; set; }
        [Parameter] public string CssClass { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public EventCallback<string> SizeChanged { get; set; }
        [Parameter] public string Min { get; set; }
        [Parameter] public string Max { get; set; }
        [Parameter] public bool Collapsible { get; set; }

        private bool collapsed;

        private async Task Toggle()
        {
            collapsed = !collapsed;
            // Here OnResizeStop fires on collapse or expand with an empty PaneSize list and the
            // bars cannot be dragged, unlike Syncfusion, which raises it when a drag-resize ends
            // and lists the pane sizes.
            if (Splitter?.Events != null) await Splitter.Events.OnResizeStop.InvokeAsync(new ResizingEventArgs { PaneSize = new() });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var style = collapsed ? "flex:0 0 0;overflow:hidden;" : string.IsNullOrEmpty(Size) ? "flex:1 1 0;overflow:auto;" : $"flex:0 0 {Size};overflow:auto;";
            if (!string.IsNullOrEmpty(Min) && !collapsed) style += $"min-width:{Min};";
            if (!string.IsNullOrEmpty(Max)) style += $"max-width:{Max};";
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-pane " + CssClass);
            builder.AddAttribute(2, "style", style);
            if (!collapsed) builder.AddContent(3, ContentTemplate);
            builder.CloseElement();
            if (!Collapsible) return;
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "e-split-bar d-flex flex-column justify-content-center bg-light");
            builder.AddAttribute(6, "style", $"flex:0 0 {Math.Max(4, Splitter?.SeparatorSize ?? 4)}px");
            builder.OpenElement(7, "button");
            builder.AddAttribute(8, "type", "button");
            builder.AddAttribute(9, "class", "btn btn-link btn-sm p-0");
            builder.AddAttribute(10, "aria-label", collapsed ? "Expand" : "Collapse");
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create(this, Toggle));
            builder.AddContent(12, collapsed ? "›" : "‹");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
