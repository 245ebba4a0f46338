// Stand-in for DevExpress.Blazor: DxTabs with DxTab headers and DxTabPage pages; clicking a tab makes it active.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class TabClickEventArgs : EventArgs
    {
        public int TabIndex { get; init; }
    }

    public class DxTabs : DxComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public int ActiveTabIndex { get; set; }
        [Parameter] public EventCallback<int> ActiveTabIndexChanged { get; set; }
        [Parameter] public TabsRenderMode RenderMode { get; set; }
        [Parameter] public EventCallback<TabClickEventArgs> TabClick { get; set; }

        private readonly List<DxTab> tabs = new();

        internal int Register(DxTab tab)
        {
            if (!tabs.Contains(tab))
            {
                tabs.Add(tab);
                StateHasChanged();
            }
            return tabs.IndexOf(tab);
        }

        internal void Unregister(DxTab tab)
        {
            tabs.Remove(tab);
            StateHasChanged();
        }

        internal int IndexOf(DxTab tab) => tabs.IndexOf(tab);

        internal async Task Select(DxTab tab)
        {
            var index = tabs.IndexOf(tab);
            await TabClick.InvokeAsync(new TabClickEventArgs { TabIndex = index });
            if (index == ActiveTabIndex) return;
            ActiveTabIndex = index;
            await ActiveTabIndexChanged.InvokeAsync(index);
            StateHasChanged();
            RefreshTabs();
        }

        protected override void OnParametersSet() => RefreshTabs();

        // Tab headers show which one is active, so they redraw when the active index changes.
        private void RefreshTabs()
        {
            foreach (var tab in tabs) tab.Refresh();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-tabs d-flex flex-column", CssClass));
            AddAttributes(builder, 2);
            builder.OpenElement(3, "ul");
            builder.AddAttribute(4, "class", "nav nav-tabs");
            builder.AddAttribute(5, "role", "tablist");
            builder.OpenComponent<CascadingValue<DxTabs>>(6);
            builder.AddComponentParameter(7, "Value", this);
            builder.AddComponentParameter(8, "IsFixed", true);
            builder.AddComponentParameter(9, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
            for (var i = 0; i < tabs.Count; i++)
            {
                if (tabs[i] is not DxTabPage page) continue;
                var active = i == ActiveTabIndex;
                // Only AllTabs differs from the default in this stub. Any other mode, OnDemand
                // included, renders just the active page. DevExpress's OnDemand keeps a page in
                // the markup once it has been shown.
                if (!active && RenderMode != TabsRenderMode.AllTabs) continue;
                builder.OpenElement(10, "div");
                builder.SetKey(page);
                builder.AddAttribute(11, "class", "dxbl-tabs-content flex-grow-1");
                builder.AddAttribute(12, "role", "tabpanel");
                if (!active) builder.AddAttribute(13, "style", "display:none");
                builder.AddContent(14, page.ChildContent);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxTab : DxComponentBase, IDisposable
    {
        [CascadingParameter] private DxTabs Tabs { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public RenderFragment ChildContent { get; set; }

        // A tab's content is its header, drawn in place of Text and carrying its own clicks; a tab page's content is its page.
        protected virtual RenderFragment Header => ChildContent;

        protected override void OnInitialized() => Tabs?.Register(this);

        internal void Refresh() => StateHasChanged();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible || Tabs == null) return;
            var active = Tabs.IndexOf(this) == Tabs.ActiveTabIndex;
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", "nav-item");
            if (Header != null)
            {
                builder.AddContent(9, Header);
                builder.CloseElement();
                return;
            }
            builder.OpenElement(2, "button");
            builder.AddAttribute(3, "type", "button");
            builder.AddAttribute(4, "role", "tab");
            builder.AddAttribute(5, "class", Css("nav-link", active ? "active" : null, CssClass));
            AddAttributes(builder, 6);
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create(this, () => Tabs.Select(this)));
            builder.AddContent(8, Text);
            builder.CloseElement();
            builder.CloseElement();
        }

        public void Dispose() => Tabs?.Unregister(this);
    }

    public class DxTabPage : DxTab
    {
        protected override RenderFragment Header => null;
    }
}
