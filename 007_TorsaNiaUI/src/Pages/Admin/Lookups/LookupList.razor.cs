/*
 * Renders an admin page with a collapsible drawer that holds a tree of lookup categories, and
 * shows the editor for the lookup named in the route. On initialization it loads the
 * LookupEditorView access prefs and the categories sorted by display name; until then only the
 * page title renders. Selecting a lookup in the tree navigates to that lookup's route, which makes
 * OnParametersSetAsync resolve the lookup and its entity prefs. After each render, the tree
 * selects and expands that lookup. The right pane hosts the lookup's own list control through
 * DynamicComponent, or an access-denied alert when the entity prefs don't allow viewing.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    /// <summary>
    /// LookupName is optional. When it is missing, or isn't a value of the LookupName enum, no
    /// lookup is selected and the right pane stays empty.
    /// </summary>
    [Route("/admin/lookups/{LookupName?}")]
    public class LookupList : PhsComponentBase
    {
        [Inject]
        private NavigationManager navManager { get; set; }
        [Inject]
        private ILookupMgr lookupMgr { get; set; }
        [Inject]
        private ICachedPrefRepo prefRepo { get; set; }

        [Parameter]
        public string? LookupName { get; set; }

        /// <summary>
        /// Stays null until OnInitializedAsync fills it, and the drawer body renders nothing while
        /// it is null.
        /// </summary>
        private List<CategoryHolder> categories { get; set; }
        private LookupInfo? selectedLookup { get; set; }
        /// <summary>
        /// Null when the route name parses but no lookup in lookupMgr has that name.
        /// </summary>
        private EntityPrefDictionary? selectedEntityPrefs { get; set; }
        private PrefDictionary? prefs { get; set; }

        /// <summary>
        /// Bound to the Show Inactive checkbox and passed on to the hosted list control through
        /// SelectedParams.
        /// </summary>
        private bool showInactive { get; set; } = false;
        private bool Loading { get; set; } = true;

        /// <summary>
        /// Drives the drawer's open state. miniClass and fullClass hide one of the two body blocks:
        /// the full tree when the drawer is collapsed to mini mode, and the lone expand button when
        /// it is open.
        /// </summary>
        private bool IsOpen { get; set; } = true;
        private string miniClass => IsOpen ? "d-none" : "";
        private string fullClass => IsOpen ? "" : "d-none";
        /// <summary>
        /// Builds a new dictionary on every read. Its keys must match parameter names on the hosted
        /// list control: "LookupInfo" (from nameof) and "ShowInactive".
        /// </summary>
        private Dictionary<string, object>? SelectedParams
        {
            get
            {
                if (selectedLookup == null)
                    return null;

                return new Dictionary<string, object>()
                {
                    { nameof(LookupInfo), selectedLookup },
                    { "ShowInactive", showInactive }
                };
            }
        }

        /// <summary>
        /// Sequence numbers are fixed per call site and don't have to be in order, as the alert's
        /// 70–73 shows. They must stay unique and constant so the renderer's diff can match frames
        /// between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Lookup Editor");
            builder.CloseComponent();

            // prefs is still null while loading, so returning here avoids dereferencing it below.
            if (Loading)
                return;

            // Without view access to the lookup editor, only the title and a warning render, and
            // the drawer and tree are never built.
            if (!prefs.GetAccessPref(PrefName.LookupEditorView))
            {
                builder.OpenComponent<PhsAlert>(70);
                builder.AddComponentParameter(71, "CssClass", "mt-3");
                builder.AddComponentParameter(72, "Message", "Access Denied");
                builder.AddComponentParameter(73, "Type", PhsAlertType.Warning);
                builder.CloseComponent();
                return;
            }

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card h-100 overflow-hidden");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "card-body p-0 overflow-auto");
            builder.OpenComponent<DxDrawer>(8);
            builder.AddComponentParameter(9, "CssClass", "demo-drawer");
            builder.AddComponentParameter(10, "Mode", DrawerMode.Shrink);
            builder.AddComponentParameter(11, "MiniModeEnabled", true);
            builder.AddComponentParameter(12, "Position", DrawerPosition.Left);
            builder.AddComponentParameter(13, "PanelWidth", "fit-content");
            builder.AddComponentParameter(14, "IsOpen", IsOpen);
            // Keeps IsOpen in step when the drawer changes its own open state.
            builder.AddComponentParameter(15, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, value => IsOpen = value));
            builder.AddAttribute(16, "BodyTemplate", (RenderFragment)(body =>
            {
                if (categories == null)
                    return;

                body.OpenElement(17, "div");
                body.AddAttribute(18, "class", fullClass + " col-md-auto h-100 lookup-list");
                body.OpenElement(20, "div");
                body.AddAttribute(21, "class", "d-flex justify-content-between mb-2");
                body.OpenElement(23, "div");
                body.AddAttribute(24, "class", "d-flex align-items-center");
                body.AddMarkupContent(26, "<label class=\"me-1\">Show Inactive</label>");
                body.OpenComponent<DxCheckBox<bool>>(27);
                body.AddComponentParameter(28, "Checked", showInactive);
                // Because the callback is created with this component as receiver, changing the
                // checkbox re-renders the page. That rebuilds SelectedParams, so the hosted list
                // control receives the new ShowInactive value.
                body.AddComponentParameter(29, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => showInactive = value));
                body.AddComponentParameter(30, "CheckedExpression", (Expression<Func<bool>>)(() => showInactive));
                body.CloseComponent();
                body.CloseElement();
                body.OpenComponent<DxButton>(32);
                body.AddComponentParameter(33, "IconCssClass", "oi oi-chevron-right rotate-180");
                // This collapse button and the expand button in the mini block below both call the
                // same toggle.
                body.AddComponentParameter(34, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnToolbarItemClick));
                body.AddComponentParameter(35, "RenderStyleMode", ButtonRenderStyleMode.Text);
                body.CloseComponent();
                body.CloseElement();
                body.OpenComponent<DxTreeView>(37);
                body.AddComponentParameter(38, "Data", categories);
                body.AddComponentParameter(39, "ShowFilterPanel", true);
                body.AddComponentParameter(40, "FilterMode", NavigationFilterMode.Nodes);
                body.AddComponentParameter(41, "AllowSelectNodes", true);
                body.AddComponentParameter(42, "SelectionChanged", EventCallback.Factory.Create<TreeViewNodeEventArgs>(this, SelectionChanged));
                // Category nodes take their children from each category's Lookups collection and
                // their text from DisplayName. Leaf DataItems are therefore lookups, and
                // SelectionChanged acts only on those.
                body.AddAttribute(43, "DataMappings", (RenderFragment)(mappings =>
                {
                    mappings.OpenComponent<DxTreeViewDataMapping>(44);
                    mappings.AddComponentParameter(45, "Children", "Lookups");
                    mappings.AddComponentParameter(46, "Text", "DisplayName");
                    mappings.CloseComponent();
                }));
                // OnAfterRender needs this reference. It stays null until the body has rendered at
                // least once.
                body.AddComponentReferenceCapture(47, value => treeView = (DxTreeView)value);
                body.CloseComponent();
                body.CloseElement();
                body.OpenElement(49, "div");
                body.AddAttribute(50, "class", miniClass);
                body.OpenElement(52, "div");
                body.AddAttribute(53, "class", "d-flex justify-content-center");
                body.OpenComponent<DxButton>(55);
                body.AddComponentParameter(56, "IconCssClass", "oi oi-chevron-right");
                body.AddComponentParameter(57, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnToolbarItemClick));
                body.AddComponentParameter(58, "RenderStyleMode", ButtonRenderStyleMode.Text);
                body.CloseComponent();
                body.CloseElement();
                body.CloseElement();
            }));
            builder.AddAttribute(59, "TargetContent", (RenderFragment)(target =>
            {
                target.OpenElement(60, "div");
                target.AddAttribute(61, "class", "col h-100 lookup-list");
                // A second per-entity check applies on top of the page-level access pref, using
                // the prefs loaded for the selected lookup's entity.
                if (selectedLookup != null)
                {
                    if (selectedEntityPrefs?.CanView ?? false)
                    {
                        target.OpenComponent<DynamicComponent>(63);
                        // ListControl supplies the component type, so each lookup can bring its
                        // own list editor.
                        target.AddComponentParameter(64, "Type", selectedLookup.ListControl);
                        target.AddComponentParameter(65, "Parameters", (IDictionary<string, object>?)SelectedParams);
                        target.CloseComponent();
                    }
                    else
                    {
                        target.OpenComponent<PhsAlert>(66);
                        target.AddComponentParameter(67, "CssClass", "mt-3");
                        target.AddComponentParameter(68, "Message", "Access Denied");
                        target.AddComponentParameter(69, "Type", PhsAlertType.Warning);
                        target.CloseComponent();
                    }
                }
                target.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void OnToolbarItemClick()
        {
            IsOpen = !IsOpen;
        }

        /// <summary>
        /// Builds the aria attributes for a drawer toggle button. A non-empty drawerName gets a
        /// trailing space, so (true, "Lookup") gives the label "Close Lookup Drawer" and (false,
        /// null) gives "Open Drawer". aria-pressed comes from bool.ToString(), so its value is
        /// "True" or "False".
        /// </summary>
        public Dictionary<string, object> GetToolbarButtonAttributes(bool isOpen, string drawerName = null)
        {
            if (!string.IsNullOrEmpty(drawerName))
                drawerName += " ";
            return new Dictionary<string, object>
            {
                [A11yAriaAttributeUtils.AriaLabel] = isOpen ? $"Close {drawerName}Drawer" : $"Open {drawerName}Drawer",
                [A11yAriaAttributeUtils.AriaPressed] = isOpen.ToString(),
            };
        }

        protected override async Task OnParametersSetAsync()
        {
            // TryParse returns false for a null name. It is case-sensitive here, and it also
            // accepts numeric strings by underlying value.
            if (Enum.TryParse<LookupName>(LookupName, out LookupName lName))
            {
                var li = lookupMgr.Lookups.FirstOrDefault(l => l.Name == lName);
                // The entity prefs are awaited before selectedLookup is assigned.
                selectedEntityPrefs = li == null ? null : (await prefRepo.ForEntity(li.EntityName)).Result;
                selectedLookup = li;
            }
            else
            {
                // A name that doesn't parse clears the selection, so the right pane renders an
                // empty container.
                selectedLookup = null;
            }
        }

        /// <summary>
        /// Runs after every render, not only the first, so the tree highlights the route's lookup,
        /// including one reached by direct link. treeView is still null while loading, when access
        /// is denied, or before categories are set.
        /// </summary>
        protected override void OnAfterRender(bool first)
        {
            if (selectedLookup != null && treeView != null)
            {
                treeView.SelectNode(f => f.DataItem == selectedLookup);
                treeView.ExpandToNode(f => f.DataItem == selectedLookup);
            }
        }

        protected DxTreeView treeView;

        protected override async Task OnInitializedAsync()
        {
            try
            {
                // ShowAndInvoke wraps the load. The finally block below clears Loading even if the
                // load throws, so rendering moves past the title.
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    prefs = (await prefRepo.GetMany(PrefName.LookupEditorView)).Result;
                    categories = lookupMgr.Categories.OrderBy(c => c.DisplayName).ToList();
                });
            }
            finally
            {
                Loading = false;
            }
        }
        /// <summary>
        /// Selection is routed through navigation rather than assigned directly, so the URL stays
        /// the source of truth. li.Name is an enum value, so the path segment is its name, which
        /// OnParametersSetAsync parses back. Selecting a category node does nothing.
        /// </summary>
        public void SelectionChanged(TreeViewNodeEventArgs e)
        {
            if (e.NodeInfo.DataItem is LookupInfo li)
                navManager.NavigateTo($"admin/lookups/{li.Name}");
        }
    }
}
