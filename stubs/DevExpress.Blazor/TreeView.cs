// Stand-in for DevExpress.Blazor: DxTreeView shows declared nodes or Data mapped by DxTreeViewDataMapping as nested lists with expanding, selection, links and a filter box.
using System.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public interface ITreeViewNodeInfo
    {
        string Text { get; }
        object DataItem { get; }
        int Level { get; }
        bool Expanded { get; }
        bool Selected { get; }
        ITreeViewNodeInfo Parent { get; }
    }

    public class TreeViewNodeEventArgs : EventArgs
    {
        public ITreeViewNodeInfo NodeInfo { get; init; }
    }

    public class TreeViewNodeCancelEventArgs : TreeViewNodeEventArgs
    {
        public bool Cancel { get; set; }
    }

    public class TreeViewNodeClickEventArgs : TreeViewNodeEventArgs
    {
        public MouseEventArgs MouseEventArgs { get; init; }
    }

    public class DxTreeViewDataMapping : ComponentBase
    {
        [CascadingParameter] private DxTreeView Tree { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public string Children { get; set; }
        [Parameter] public string HasChildren { get; set; }
        [Parameter] public string IconCssClass { get; set; }

        protected override void OnInitialized() => Tree?.SetMapping(this);
    }

    // One node of the tree, declared (DxTreeViewNode) or made from a data item.
    internal sealed class TreeNode : ITreeViewNodeInfo
    {
        public string Text { get; set; }
        public object DataItem { get; set; }
        public int Level { get; set; }
        public bool Expanded { get; set; }
        public bool Selected { get; set; }
        public ITreeViewNodeInfo Parent { get; set; }
        public string IconCssClass { get; set; }
        public bool HasChildren { get; set; }
        public List<TreeNode> Children { get; set; } = new();
    }

    public class DxTreeView : DxComponentBase
    {
        [Parameter] public RenderFragment Nodes { get; set; }
        [Parameter] public IEnumerable Data { get; set; }
        [Parameter] public RenderFragment DataMappings { get; set; }
        [Parameter] public RenderFragment<ITreeViewNodeInfo> NodeTextTemplate { get; set; }
        [Parameter] public bool AllowSelectNodes { get; set; }
        /// <summary>
        /// Children are never fetched lazily in this stub, because all of Data is mapped up front.
        /// This flag only adds an expand arrow to childless nodes when no HasChildren field is
        /// mapped. DevExpress loads child nodes when a node is first expanded.
        /// </summary>
        [Parameter] public bool LoadChildNodesOnDemand { get; set; }
        [Parameter] public bool ShowFilterPanel { get; set; }
        [Parameter] public int FilterMinLength { get; set; } = 1;
        /// <summary>
        /// FilterMode is ignored in this stub. A node stays if its own text or any descendant's
        /// text matches, and an active filter forces every shown branch open. DevExpress changes
        /// what is shown around a match by this mode.
        /// </summary>
        [Parameter] public NavigationFilterMode FilterMode { get; set; }
        [Parameter] public EventCallback<TreeViewNodeEventArgs> SelectionChanged { get; set; }
        [Parameter] public Action<TreeViewNodeCancelEventArgs> BeforeExpand { get; set; }

        private DxTreeViewDataMapping mapping;
        private readonly List<DxTreeViewNode> declared = new();
        private List<TreeNode> roots = new();
        private readonly HashSet<object> expanded = new();
        private object selectedItem;
        private ITreeViewNodeInfo selectedNode;
        private string filter = "";

        internal string Filter => filter.Length >= Math.Max(1, FilterMinLength) ? filter : null;

        internal void SetMapping(DxTreeViewDataMapping m)
        {
            mapping = m;
            BuildNodes();
            StateHasChanged();
        }

        internal void AddNode(DxTreeViewNode node)
        {
            if (!declared.Contains(node)) declared.Add(node);
        }

        internal void RemoveNode(DxTreeViewNode node) => declared.Remove(node);

        protected override void OnParametersSet() => BuildNodes();

        private void BuildNodes()
        {
            roots = Data == null ? new() : Data.Cast<object>().Select(i => MakeNode(i, 0, null)).ToList();
        }

        private TreeNode MakeNode(object item, int level, TreeNode parent)
        {
            var node = new TreeNode
            {
                DataItem = item, Level = level, Parent = parent,
                Text = DataAccess.GetValue(item, mapping?.Text ?? "Text")?.ToString() ?? item?.ToString(),
                IconCssClass = mapping?.IconCssClass == null ? null : DataAccess.GetValue(item, mapping.IconCssClass) as string,
                Expanded = expanded.Contains(item),
                Selected = ReferenceEquals(item, selectedItem),
            };
            var children = mapping?.Children == null ? null : DataAccess.GetValue(item, mapping.Children) as IEnumerable;
            var hasChildren = mapping?.HasChildren == null ? null : DataAccess.GetValue(item, mapping.HasChildren) as bool?;
            if (children != null && !(children is string))
                node.Children = children.Cast<object>().Select(c => MakeNode(c, level + 1, node)).ToList();
            node.HasChildren = hasChildren ?? node.Children.Count > 0;
            return node;
        }

        private IEnumerable<ITreeViewNodeInfo> AllNodes()
        {
            IEnumerable<TreeNode> Walk(IEnumerable<TreeNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(Walk(n.Children)));
            return Walk(roots).Cast<ITreeViewNodeInfo>().Concat(declared);
        }

        internal bool IsSelected(ITreeViewNodeInfo node) => ReferenceEquals(node, selectedNode) || node.DataItem != null && ReferenceEquals(node.DataItem, selectedItem);

        internal async Task Select(ITreeViewNodeInfo node)
        {
            if (!AllowSelectNodes) return;
            selectedNode = node;
            selectedItem = node.DataItem;
            BuildNodes();
            await SelectionChanged.InvokeAsync(new TreeViewNodeEventArgs { NodeInfo = node });
            Refresh();
        }

        internal bool Expand(ITreeViewNodeInfo node, bool expand)
        {
            if (expand)
            {
                var args = new TreeViewNodeCancelEventArgs { NodeInfo = node };
                BeforeExpand?.Invoke(args);
                if (args.Cancel) return false;
            }
            if (node is TreeNode t)
            {
                if (expand) expanded.Add(t.DataItem); else expanded.Remove(t.DataItem);
                BuildNodes();
            }
            return true;
        }

        private void Refresh()
        {
            StateHasChanged();
            foreach (var node in declared) node.Refresh();
        }

        public ITreeViewNodeInfo GetNodeInfo(Func<ITreeViewNodeInfo, bool> predicate) => AllNodes().FirstOrDefault(predicate);

        public void SelectNode(Func<ITreeViewNodeInfo, bool> predicate)
        {
            var node = AllNodes().FirstOrDefault(predicate);
            if (node == null) return;
            selectedNode = node;
            selectedItem = node.DataItem;
            BuildNodes();
            InvokeAsync(Refresh);
        }

        public void SetNodeExpanded(Func<ITreeViewNodeInfo, bool> predicate, bool expand)
        {
            foreach (var node in AllNodes().Where(predicate).ToList())
            {
                if (node is DxTreeViewNode d) d.SetExpanded(expand);
                else if (node.DataItem != null) { if (expand) expanded.Add(node.DataItem); else expanded.Remove(node.DataItem); }
            }
            BuildNodes();
            InvokeAsync(Refresh);
        }

        public void ExpandToNode(Func<ITreeViewNodeInfo, bool> predicate)
        {
            var node = AllNodes().FirstOrDefault(predicate);
            for (var p = node?.Parent; p != null; p = p.Parent)
            {
                if (p is DxTreeViewNode d) d.SetExpanded(true);
                else if (p.DataItem != null) expanded.Add(p.DataItem);
            }
            BuildNodes();
            InvokeAsync(Refresh);
        }

        public IEnumerable<ITreeViewNodeInfo> GetNodesInfo(Func<ITreeViewNodeInfo, bool> predicate) => AllNodes().Where(predicate).ToList();

        public void ClearSelection()
        {
            selectedNode = null;
            selectedItem = null;
            BuildNodes();
            InvokeAsync(Refresh);
        }

        internal bool Matches(string text) => Filter == null || text?.Contains(Filter, StringComparison.CurrentCultureIgnoreCase) == true;

        private bool Shown(TreeNode node) => Matches(node.Text) || node.Children.Any(Shown);

        internal void RenderText(RenderTreeBuilder builder, ITreeViewNodeInfo node, string iconCssClass, RenderFragment<ITreeViewNodeInfo> template)
        {
            DxButton.RenderIcon(builder, iconCssClass);
            var text = template ?? NodeTextTemplate;
            if (text != null) builder.AddContent(0, text(node));
            else builder.AddContent(1, " " + node.Text);
        }

        private void RenderNodes(RenderTreeBuilder builder, List<TreeNode> nodes)
        {
            builder.OpenElement(0, "ul");
            builder.AddAttribute(1, "class", "list-unstyled ps-3 mb-0");
            foreach (var node in nodes.Where(Shown))
            {
                var current = node;
                var open = node.Expanded || Filter != null;
                builder.OpenElement(2, "li");
                builder.SetKey(node.DataItem);
                builder.AddAttribute(3, "class", "dxbl-treeview-item");
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", Css("dxbl-treeview-item-container d-flex align-items-center", IsSelected(node) ? "dxbl-active fw-bold" : null));
                if (node.HasChildren || LoadChildNodesOnDemand && node.Children.Count == 0 && mapping?.HasChildren == null)
                {
                    builder.OpenElement(6, "button");
                    builder.AddAttribute(7, "type", "button");
                    builder.AddAttribute(8, "class", "btn btn-link btn-sm p-0 me-1");
                    builder.AddAttribute(9, "aria-expanded", open.ToString().ToLowerInvariant());
                    builder.AddAttribute(10, "onclick", EventCallback.Factory.Create(this, () => Expand(current, !current.Expanded)));
                    builder.AddContent(11, open ? "▾" : "▸");
                    builder.CloseElement();
                }
                builder.OpenElement(12, "span");
                builder.AddAttribute(13, "role", "button");
                builder.AddAttribute(14, "onclick", EventCallback.Factory.Create(this, () => Select(current)));
                builder.AddContent(15, b => RenderText(b, current, current.IconCssClass, null));
                builder.CloseElement();
                builder.CloseElement();
                if (open && node.Children.Count > 0) RenderNodes(builder, node.Children);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-treeview", CssClass));
            AddAttributes(builder, 2);
            builder.OpenComponent<CascadingValue<DxTreeView>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", (RenderFragment)(b =>
            {
                b.AddContent(7, DataMappings);
                if (ShowFilterPanel)
                {
                    b.OpenElement(8, "input");
                    b.AddAttribute(9, "type", "search");
                    b.AddAttribute(10, "class", "form-control form-control-sm mb-1");
                    b.AddAttribute(11, "placeholder", "Search");
                    b.AddAttribute(12, "value", filter);
                    b.AddAttribute(13, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => { filter = e.Value?.ToString() ?? ""; Refresh(); }));
                    b.CloseElement();
                }
                if (Nodes != null)
                {
                    b.OpenElement(14, "ul");
                    b.AddAttribute(15, "class", "list-unstyled mb-0");
                    b.AddContent(16, Nodes);
                    b.CloseElement();
                }
                else RenderNodes(b, roots);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class DxTreeViewNode : DxComponentBase, ITreeViewNodeInfo, IDisposable
    {
        [Inject] private NavigationManager Navigation { get; set; }
        [CascadingParameter] private DxTreeView Tree { get; set; }
        [CascadingParameter] private DxTreeViewNode ParentNode { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public string NavigateUrl { get; set; }
        [Parameter] public NavigationUrlMatchMode? UrlMatchMode { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public bool Expanded { get; set; }
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public RenderFragment Nodes { get; set; }
        [Parameter] public RenderFragment<ITreeViewNodeInfo> Template { get; set; }
        [Parameter] public RenderFragment<ITreeViewNodeInfo> TextTemplate { get; set; }
        [Parameter] public EventCallback<TreeViewNodeClickEventArgs> Click { get; set; }

        private bool? expandedState;

        public object DataItem => null;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Selected => Tree?.IsSelected(this) == true || IsCurrentUrl;
        public ITreeViewNodeInfo Parent => ParentNode;
        bool ITreeViewNodeInfo.Expanded => IsExpanded;
        private bool IsExpanded => expandedState ?? Expanded;

        private bool IsCurrentUrl
        {
            get
            {
                if (string.IsNullOrEmpty(NavigateUrl) || UrlMatchMode == NavigationUrlMatchMode.None) return false;
                var current = Navigation.ToBaseRelativePath(Navigation.Uri).Split('?')[0].Trim('/');
                var target = Navigation.ToBaseRelativePath(Navigation.ToAbsoluteUri(NavigateUrl).ToString()).Split('?')[0].Trim('/');
                return UrlMatchMode == NavigationUrlMatchMode.Prefix
                    ? current.StartsWith(target, StringComparison.OrdinalIgnoreCase) && (target.Length > 0 || current.Length == 0)
                    : string.Equals(current, target, StringComparison.OrdinalIgnoreCase);
            }
        }

        protected override void OnInitialized()
        {
            Tree?.AddNode(this);
            Navigation.LocationChanged += OnLocationChanged;
        }

        private void OnLocationChanged(object sender, LocationChangedEventArgs e) => InvokeAsync(StateHasChanged);

        internal void Refresh() => StateHasChanged();

        internal void SetExpanded(bool expand)
        {
            expandedState = expand;
            InvokeAsync(StateHasChanged);
        }

        private void Toggle()
        {
            if (Tree?.Expand(this, !IsExpanded) != false) expandedState = !IsExpanded;
        }

        private async Task OnClick(MouseEventArgs e)
        {
            if (Attributes != null && Attributes.TryGetValue("onclick", out var onclick) && onclick is EventCallback<MouseEventArgs> callback)
                await callback.InvokeAsync(e);
            await Click.InvokeAsync(new TreeViewNodeClickEventArgs { NodeInfo = this, MouseEventArgs = e });
            if (Tree != null) await Tree.Select(this);
            if (Nodes != null && string.IsNullOrEmpty(NavigateUrl)) Toggle();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible || Tree?.Filter != null && !Tree.Matches(Text) && Nodes == null) return;
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", Css("dxbl-treeview-item", CssClass));
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", Css("dxbl-treeview-item-container d-flex align-items-center", Selected ? "dxbl-active active fw-bold" : null));
            if (Nodes != null)
            {
                builder.OpenElement(4, "button");
                builder.AddAttribute(5, "type", "button");
                builder.AddAttribute(6, "class", "btn btn-link btn-sm p-0 me-1");
                builder.AddAttribute(7, "aria-expanded", IsExpanded.ToString().ToLowerInvariant());
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create(this, Toggle));
                builder.AddContent(9, IsExpanded ? "▾" : "▸");
                builder.CloseElement();
            }
            if (Template != null)
            {
                builder.AddContent(10, Template(this));
            }
            else
            {
                builder.OpenElement(11, string.IsNullOrEmpty(NavigateUrl) ? "span" : "a");
                if (!string.IsNullOrEmpty(NavigateUrl)) builder.AddAttribute(12, "href", NavigateUrl);
                builder.AddAttribute(13, "class", "dxbl-treeview-item-content text-reset text-decoration-none");
                builder.AddAttribute(14, "role", "button");
                foreach (var a in Attributes ?? new Dictionary<string, object>())
                    if (a.Key != "onclick" && (a.Value is string || a.Value is bool)) builder.AddAttribute(15, a.Key, a.Value);
                builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
                builder.AddContent(17, b => Tree?.RenderText(b, this, IconCssClass, TextTemplate));
                builder.CloseElement();
            }
            builder.CloseElement();
            if (Nodes != null)
            {
                builder.OpenElement(18, "ul");
                builder.AddAttribute(19, "class", "list-unstyled ps-3 mb-0");
                if (!IsExpanded && Tree?.Filter == null) builder.AddAttribute(20, "hidden", true);
                builder.OpenComponent<CascadingValue<DxTreeViewNode>>(21);
                builder.AddComponentParameter(22, "Value", this);
                builder.AddComponentParameter(23, "IsFixed", true);
                builder.AddComponentParameter(24, "ChildContent", Nodes);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        public void Dispose()
        {
            Tree?.RemoveNode(this);
            Navigation.LocationChanged -= OnLocationChanged;
        }
    }
}
