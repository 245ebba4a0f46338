// Stand-in for Telerik.Blazor: TelerikSplitter lays its panes side by side (or stacked) with collapse buttons, drag-to-resize and a state to save and restore.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace Telerik.Blazor
{
    public enum SplitterOrientation { Horizontal, Vertical }
}

namespace Telerik.Blazor.Components
{
    public class SplitterPaneState
    {
        public string Size { get; set; }
        public bool Collapsed { get; set; }
    }

    public class SplitterState
    {
        public List<SplitterPaneState> Panes { get; set; } = new();
    }

    public class SplitterResizeEventArgs : EventArgs
    {
        public int Index { get; init; }
        public string NewSize { get; init; }
    }

    public class SplitterCollapseEventArgs : EventArgs
    {
        public int Index { get; init; }
    }

    public class SplitterExpandEventArgs : EventArgs
    {
        public int Index { get; init; }
    }

    public class TelerikSplitter : ComponentBase
    {
        [Parameter] public RenderFragment SplitterPanes { get; set; }
        [Parameter] public SplitterOrientation Orientation { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public EventCallback<SplitterResizeEventArgs> OnResize { get; set; }
        [Parameter] public EventCallback<SplitterCollapseEventArgs> OnCollapse { get; set; }
        [Parameter] public EventCallback<SplitterExpandEventArgs> OnExpand { get; set; }

        private readonly List<SplitterPane> panes = new();
        private int dragging = -1;
        private double dragStart;

        internal bool Vertical => Orientation == SplitterOrientation.Vertical;

        internal int Add(SplitterPane pane)
        {
            if (!panes.Contains(pane)) panes.Add(pane);
            return panes.IndexOf(pane);
        }

        internal void Remove(SplitterPane pane) => panes.Remove(pane);

        internal bool IsLast(SplitterPane pane) => panes.LastOrDefault() == pane;

        public SplitterState GetState() => new()
        {
            Panes = panes.Select(p => new SplitterPaneState { Size = p.CurrentSize, Collapsed = p.IsCollapsed }).ToList()
        };

        public void SetState(SplitterState state)
        {
            if (state?.Panes == null) return;
            for (var i = 0; i < Math.Min(state.Panes.Count, panes.Count); i++)
                panes[i].Apply(state.Panes[i].Size, state.Panes[i].Collapsed);
            StateHasChanged();
        }

        internal async Task Toggled(SplitterPane pane, bool collapsed)
        {
            var index = panes.IndexOf(pane);
            if (collapsed) await OnCollapse.InvokeAsync(new SplitterCollapseEventArgs { Index = index });
            else await OnExpand.InvokeAsync(new SplitterExpandEventArgs { Index = index });
        }

        internal void StartDrag(SplitterPane pane, PointerEventArgs e)
        {
            dragging = panes.IndexOf(pane);
            dragStart = Vertical ? e.ClientY : e.ClientX;
        }

        // Dragging the bar after a pane changes that pane's size (in pixels) by the distance moved.
        private async Task EndDrag(PointerEventArgs e)
        {
            if (dragging < 0) return;
            var pane = panes[dragging];
            var index = dragging;
            dragging = -1;
            var moved = (Vertical ? e.ClientY : e.ClientX) - dragStart;
            if (Math.Abs(moved) < 1) return;
            var size = await pane.MeasureAsync() + moved;
            pane.Apply(Math.Max(0, size).ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "px", false);
            await pane.SizeChangedAsync();
            await OnResize.InvokeAsync(new SplitterResizeEventArgs { Index = index, NewSize = pane.CurrentSize });
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "k-splitter d-flex " + (Vertical ? "flex-column " : "flex-row ") + Class);
            builder.AddAttribute(2, "style", $"width:{Width ?? "100%"};height:{Height ?? "100%"}");
            builder.AddAttribute(3, "onpointerup", EventCallback.Factory.Create<PointerEventArgs>(this, EndDrag));
            builder.OpenComponent<CascadingValue<TelerikSplitter>>(4);
            builder.AddComponentParameter(5, "Value", this);
            builder.AddComponentParameter(6, "IsFixed", true);
            builder.AddComponentParameter(7, "ChildContent", SplitterPanes);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class SplitterPane : ComponentBase, IDisposable
    {
        [Inject] private IJSRuntime JS { get; set; }
        [CascadingParameter] private TelerikSplitter Splitter { get; set; }

        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public EventCallback<string> SizeChanged { get; set; }
        [Parameter] public string Min { get; set; }
        [Parameter] public string Max { get; set; }
        [Parameter] public bool Collapsible { get; set; }
        [Parameter] public bool Collapsed { get; set; }
        [Parameter] public EventCallback<bool> CollapsedChanged { get; set; }
        [Parameter] public bool Resizable { get; set; } = true;

        private string size;
        private bool? collapsed;
        private ElementReference element;

        internal string CurrentSize => size ?? Size;
        internal bool IsCollapsed => collapsed ?? Collapsed;

        protected override void OnInitialized() => Splitter?.Add(this);

        protected override void OnParametersSet()
        {
            collapsed = null;
            if (SizeChanged.HasDelegate) size = null;
        }

        internal void Apply(string newSize, bool isCollapsed)
        {
            size = newSize;
            collapsed = isCollapsed;
            StateHasChanged();
        }

        internal async Task<double> MeasureAsync()
        {
            var module = await JS.InvokeAsync<IJSObjectReference>("import", "./_content/Telerik.Blazor/telerik-stand-in.js");
            return await module.InvokeAsync<double>("sizeOf", element, Splitter.Vertical);
        }

        internal Task SizeChangedAsync() => SizeChanged.InvokeAsync(size);

        private async Task Toggle()
        {
            collapsed = !IsCollapsed;
            await CollapsedChanged.InvokeAsync(collapsed.Value);
            await Splitter.Toggled(this, collapsed.Value);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var vertical = Splitter?.Vertical == true;
            var dimension = vertical ? "height" : "width";
            var style = IsCollapsed ? "flex:0 0 0;overflow:hidden;" : string.IsNullOrEmpty(CurrentSize) ? "flex:1 1 0;overflow:auto;" : $"flex:0 0 {CurrentSize};overflow:auto;";
            if (!string.IsNullOrEmpty(Min)) style += $"min-{dimension}:{(IsCollapsed ? "0" : Min)};";
            if (!string.IsNullOrEmpty(Max)) style += $"max-{dimension}:{Max};";
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "k-pane position-relative " + Class);
            builder.AddAttribute(2, "style", style);
            builder.AddElementReferenceCapture(3, r => element = r);
            if (!IsCollapsed) builder.AddContent(4, ChildContent);
            builder.CloseElement();
            // A bar is drawn after every pane but the last, and after the last one too when it is
            // collapsible, unlike Telerik's splitter, which draws bars only between panes.
            if (Splitter == null || Splitter.IsLast(this) && !Collapsible) return;
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "k-splitbar d-flex align-items-center justify-content-center bg-light " + (vertical ? "flex-row" : "flex-column"));
            builder.AddAttribute(7, "style", (vertical ? "height:6px;cursor:row-resize" : "width:6px;cursor:col-resize") + ";flex:0 0 auto;user-select:none");
            if (Resizable && !Splitter.IsLast(this))
                builder.AddAttribute(8, "onpointerdown", EventCallback.Factory.Create<PointerEventArgs>(this, e => Splitter.StartDrag(this, e)));
            if (Collapsible)
            {
                builder.OpenElement(9, "button");
                builder.AddAttribute(10, "type", "button");
                builder.AddAttribute(11, "class", "btn btn-link btn-sm p-0");
                builder.AddAttribute(12, "aria-label", IsCollapsed ? "Expand" : "Collapse");
                builder.AddAttribute(13, "onclick", EventCallback.Factory.Create(this, Toggle));
                builder.AddContent(14, IsCollapsed ? "‹" : "›");
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        public void Dispose() => Splitter?.Remove(this);
    }

    // The root layout: pages rendered inside it get the Telerik stand-ins' page-wide container.
    public class TelerikLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "telerik-blazor k-root");
            builder.AddContent(2, Body);
            builder.CloseElement();
        }
    }
}
