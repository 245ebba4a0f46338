/*
 * Renders the left navigation panel: a DevExpress tree view of page links, a footer with a
 * user-settings button and the current user's name, and a user-settings context menu. Most links
 * are shown or hidden according to access preferences. OnInitializedAsync fetches those
 * preferences and the current user once, so the first render runs with an empty preference
 * dictionary and no user. Clicks on most link nodes raise NavClicked so the parent layout can
 * react. The settings button reaches the context menu through a component reference that is
 * captured during rendering.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.User;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Shared
{
    public class LeftNav : PhsComponentBase
    {
        /// <summary>
        /// Set by the reference capture at the end of BuildRenderTree. It is null until the first
        /// render completes, which is why ShowUserSettings uses a null-conditional call.
        /// </summary>
        private UserSettingsContextMenu userSettingsContextMenu;
        /// <summary>
        /// Null until OnInitializedAsync loads it. The footer name and IsAdmin both read it with
        /// null-safe operators.
        /// </summary>
        private DravivelUserModel User { get; set; }
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; } = null!;
        [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;
        [Inject] private NavigationManager Navigation { get; set; } = null!;
        [Parameter] public string CssClass { get; set; }
        [Parameter] public EventCallback NavClicked { get; set; }

        /// <summary>
        /// Starts as an empty dictionary rather than null, so the render that happens before
        /// OnInitializedAsync finishes can still call GetAccessPref. The loaded dictionary replaces
        /// it wholesale.
        /// </summary>
        private PrefDictionary Prefs { get; set; } = new EntityPrefDictionary();

        /// <summary>
        /// Sequence numbers are hand-assigned constants and must stay unique and stable. Blazor's
        /// diff matches frames by them, so renumbering or reusing one causes needless re-rendering
        /// or mismatched frames. The numbers keep increasing through the nested fragments so each
        /// fragment stays unambiguous.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "left-nav d-flex flex-column " + CssClass);

            // Nodes is supplied as a RenderFragment, and every top-level link is rendered inside
            // it. The flex-fill class lets the tree take the column's spare height, which pushes
            // the footer to the bottom.
            builder.OpenComponent<DxTreeView>(2);
            builder.AddComponentParameter(3, "AllowSelectNodes", true);
            builder.AddComponentParameter(4, "CssClass", "flex-fill");
            builder.AddAttribute(5, "Nodes", (RenderFragment)(nodes =>
            {
                nodes.OpenComponent<DxTreeViewNode>(6);
                nodes.AddComponentParameter(7, "Text", "Home");
                nodes.AddComponentParameter(8, "NavigateUrl", UrlMgr.Home);
                nodes.AddComponentParameter(9, "IconCssClass", "oi oi-home ");
                // Wires the node to FireNav, so clicking the link also notifies the parent through
                // NavClicked.
                nodes.AddComponentParameter(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(12);
                nodes.AddComponentParameter(13, "Text", "Appointments");
                nodes.AddComponentParameter(14, "NavigateUrl", UrlMgr.Appointment.List());
                nodes.AddComponentParameter(15, "IconCssClass", "oi oi-calendar");
                // Visibility is re-read from Prefs on every render. The node appears once the
                // preferences have loaded, provided the loaded value grants access.
                nodes.AddComponentParameter(16, "Visible", ShowAppointments);
                nodes.AddComponentParameter(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(19);
                nodes.AddComponentParameter(20, "Text", "Tasks");
                nodes.AddComponentParameter(21, "NavigateUrl", UrlMgr.Task.List());
                nodes.AddComponentParameter(22, "IconCssClass", "oi oi-task");
                nodes.AddComponentParameter(23, "Visible", ShowTasks);
                nodes.AddComponentParameter(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(26);
                nodes.AddComponentParameter(27, "Text", "Secure Messages");
                nodes.AddComponentParameter(28, "NavigateUrl", UrlMgr.SecureMessage.List());
                nodes.AddComponentParameter(29, "IconCssClass", "oi oi-envelope-closed");
                nodes.AddComponentParameter(30, "Visible", ShowMessages);
                nodes.AddComponentParameter(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(33);
                nodes.AddComponentParameter(34, "Text", "Client List");
                nodes.AddComponentParameter(35, "NavigateUrl", UrlMgr.ClientListWP.List());
                nodes.AddComponentParameter(36, "IconCssClass", "oi oi-people");
                nodes.AddComponentParameter(37, "Visible", ShowClientList);
                nodes.AddComponentParameter(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(40);
                nodes.AddComponentParameter(41, "Text", "Patient Workplace");
                nodes.AddComponentParameter(42, "NavigateUrl", UrlMgr.PatientWP.Demo.Find);
                nodes.AddComponentParameter(43, "IconCssClass", "oi oi-person");
                // Checks the preference inline instead of through a named property.
                // PatientDemoView is still one of the names fetched in OnInitializedAsync.
                nodes.AddComponentParameter(44, "Visible", Prefs.GetAccessPref(Code.Data.Prefs.PrefName.PatientDemoView));
                nodes.AddComponentParameter(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(47);
                nodes.AddComponentParameter(48, "Text", "Scheduling");
                nodes.AddComponentParameter(49, "NavigateUrl", UrlMgr.SchedulingWP.Schedule);
                nodes.AddComponentParameter(50, "IconCssClass", "oi oi-calendar");
                nodes.AddComponentParameter(51, "Visible", Prefs.GetAccessPref(Code.Data.Prefs.PrefName.SchedulingWpView));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(53);
                nodes.AddComponentParameter(54, "Text", "Image Indexing");
                nodes.AddComponentParameter(55, "NavigateUrl", UrlMgr.ImageIndexinggWP.ImageIndexing);
                nodes.AddComponentParameter(56, "IconCssClass", "oi oi-image");
                nodes.AddComponentParameter(57, "Visible", Prefs.GetAccessPref(Code.Data.Prefs.PrefName.ImageIndexingWorkplaceView));
                nodes.AddComponentParameter(58, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(60);
                nodes.AddComponentParameter(61, "Text", "Whiteboard");
                nodes.AddComponentParameter(62, "NavigateUrl", UrlMgr.Whiteboard.List());
                nodes.AddComponentParameter(63, "IconCssClass", "oi oi-clipboard");
                nodes.AddComponentParameter(64, "Visible", ShowWhiteboard);
                nodes.AddComponentParameter(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FireNav));
                nodes.CloseComponent();

                // This parent node has no NavigateUrl and starts collapsed. It exists only to
                // group the admin links and is shown when ShowAdmin is true.
                nodes.OpenComponent<DxTreeViewNode>(67);
                nodes.AddComponentParameter(68, "Text", "Admin");
                nodes.AddComponentParameter(69, "Expanded", false);
                nodes.AddComponentParameter(70, "IconCssClass", "oi oi-cog");
                nodes.AddComponentParameter(71, "Visible", ShowAdmin);
                // Child links of Admin are built in their own fragment. A child is hidden by its
                // own Visible flag even when the parent is shown.
                nodes.AddAttribute(72, "Nodes", (RenderFragment)(adminNodes =>
                {
                    adminNodes.OpenComponent<DxTreeViewNode>(73);
                    adminNodes.AddComponentParameter(74, "Text", "User Accounts");
                    adminNodes.AddComponentParameter(75, "NavigateUrl", "/Admin/Accounts");
                    // Prefix matching lets the node match any URL that starts with
                    // /Admin/Accounts, so sub-pages of the section count as this node.
                    adminNodes.AddComponentParameter(76, "UrlMatchMode", (NavigationUrlMatchMode?)NavigationUrlMatchMode.Prefix);
                    adminNodes.AddComponentParameter(77, "IconCssClass", "oi oi-person");
                    // Depends on the user's administrator flag rather than a preference. Example:
                    // an administrator who has neither LookupEditorView nor LockManagerView never
                    // sees this node, because its Admin parent is hidden.
                    adminNodes.AddComponentParameter(78, "Visible", IsAdmin);
                    adminNodes.CloseComponent();

                    adminNodes.OpenComponent<DxTreeViewNode>(80);
                    adminNodes.AddComponentParameter(81, "Text", "Lookups");
                    adminNodes.AddComponentParameter(82, "NavigateUrl", "/Admin/Lookups");
                    adminNodes.AddComponentParameter(83, "UrlMatchMode", (NavigationUrlMatchMode?)NavigationUrlMatchMode.Prefix);
                    adminNodes.AddComponentParameter(84, "IconCssClass", "oi oi-list");
                    adminNodes.AddComponentParameter(85, "Visible", Prefs.GetAccessPref(Code.Data.Prefs.PrefName.LookupEditorView));
                    adminNodes.CloseComponent();

                    adminNodes.OpenComponent<DxTreeViewNode>(87);
                    adminNodes.AddComponentParameter(88, "Text", "Preferences");
                    adminNodes.AddComponentParameter(89, "NavigateUrl", "/Admin/prefs");
                    adminNodes.AddComponentParameter(90, "IconCssClass", "oi oi-cog");
                    adminNodes.CloseComponent();

                    adminNodes.OpenComponent<DxTreeViewNode>(92);
                    adminNodes.AddComponentParameter(93, "Text", "Lock Manager");
                    adminNodes.AddComponentParameter(94, "NavigateUrl", "/Admin/Locks");
                    adminNodes.AddComponentParameter(95, "IconCssClass", "oi oi-lock-locked");
                    adminNodes.AddComponentParameter(96, "Visible", Prefs.GetAccessPref(Code.Data.Prefs.PrefName.LockManagerView));
                    adminNodes.CloseComponent();
                }));
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(98);
                nodes.AddComponentParameter(99, "Text", "Reports");
                nodes.AddComponentParameter(100, "NavigateUrl", "/reports");
                nodes.AddComponentParameter(101, "IconCssClass", "oi oi-list");
                nodes.AddComponentParameter(102, "Visible", ViewReportsWorkplace);
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(104);
                nodes.AddComponentParameter(105, "Text", "About");
                nodes.AddComponentParameter(106, "NavigateUrl", "/About");
                nodes.AddComponentParameter(107, "IconCssClass", "oi oi-info");
                nodes.CloseComponent();

                nodes.OpenComponent<DxTreeViewNode>(109);
                nodes.AddComponentParameter(110, "Text", "Logoff");
                // Logoff has no NavigateUrl. Its Click callback runs the JavaScript logout instead
                // of routing within the app.
                nodes.AddComponentParameter(111, "Click", EventCallback.Factory.Create<TreeViewNodeClickEventArgs>(this, Logoff));
                nodes.AddComponentParameter(112, "IconCssClass", "oi oi-account-logout");
                nodes.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(114, "div");
            builder.AddAttribute(115, "class", "d-flex justify-content-center align-items-center border-top pt-2");
            builder.OpenComponent<DxButton>(116);
            // The button's id matches the anchor that ShowUserSettings hands to the context menu,
            // so the menu opens next to this button.
            builder.AddComponentParameter(117, "Id", SettingButtonId);
            builder.AddComponentParameter(118, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ShowUserSettings));
            builder.AddComponentParameter(119, "aria-label", "user settings");
            builder.AddComponentParameter(120, "title", "user settings");
            builder.AddComponentParameter(121, "SizeMode", (SizeMode?)SizeMode.Medium);
            builder.AddComponentParameter(122, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(123, "IconCssClass", "oi oi-cog");
            builder.CloseComponent();
            builder.OpenElement(125, "div");
            builder.AddAttribute(126, "class", "fw-bold");
            builder.AddContent(127, "User: ");
            // Stays empty until the user model has loaded, leaving just "User: " on screen.
            builder.AddContent(128, User?.FullDisplayName);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();

            // Rendered after the outer div closes, so the menu is a sibling of the panel and not
            // inside its flex column.
            builder.OpenComponent<UserSettingsContextMenu>(130);
            builder.AddComponentReferenceCapture(131, menu => userSettingsContextMenu = (UserSettingsContextMenu)menu);
            builder.CloseComponent();
        }

        private void Logoff()
        {
            // Calls the global script function PHS.logout through the base component's JSRuntime.
            // The returned task is not awaited.
            JSRuntime.InvokeVoidAsync("PHS.logout");
        }
        
        private void FireNav()
        {
            // Raises the parent's callback. If no handler is bound, an EventCallback invocation
            // simply completes without doing anything.
            NavClicked.InvokeAsync();
        }

        protected override async Task OnInitializedAsync()
        {
            // Both loads run inside ProcessingSvc.ShowAndInvoke, one after the other.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Requests in one call every preference name the render checks. A new
                // preference-gated node needs its name added to this list so the loaded dictionary
                // holds a value for it.
                Prefs = (await PrefRepo.GetMany(
                    Code.Data.Prefs.PrefName.PatientDemoView,
                    Code.Data.Prefs.PrefName.PAEnableTasks,
                    Code.Data.Prefs.PrefName.PAEnableSecureMessages,
                    Code.Data.Prefs.PrefName.PAEnableAppointments,
                    Code.Data.Prefs.PrefName.LookupEditorView,
                    Code.Data.Prefs.PrefName.ClientListView,
                    Code.Data.Prefs.PrefName.SchedulingWpView,
                    Code.Data.Prefs.PrefName.ImageIndexingWorkplaceView,
                    Code.Data.Prefs.PrefName.LockManagerView,
                    Code.Data.Prefs.PrefName.WhiteboardEnable,
                    Code.Data.Prefs.PrefName.ViewReportsWorkplace)).Result;
                // Loaded after the preferences. The footer name and IsAdmin pick it up on the
                // render that follows initialization.
                User = (await CurrentUserRepo.GetFullModel()).Result;
            });
        }

        /// <summary>
        /// These computed properties read the current Prefs instance on every render, so they
        /// reflect the loaded values with no extra state.
        /// </summary>
        private bool ShowAppointments => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.PAEnableAppointments);
        private bool ShowTasks => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.PAEnableTasks);
        private bool ShowMessages => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.PAEnableSecureMessages);
        private bool ShowClientList => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.ClientListView);
        /// <summary>
        /// Admin shows when either admin-area preference grants access. Example: LookupEditorView
        /// true and LockManagerView false gives true, so Admin appears with Lookups and Preferences
        /// while Lock Manager stays hidden.
        /// </summary>
        private bool ShowAdmin => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.LookupEditorView) || Prefs.GetAccessPref(Code.Data.Prefs.PrefName.LockManagerView);
        private bool ShowWhiteboard => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.WhiteboardEnable);
        private bool ViewReportsWorkplace => Prefs.GetAccessPref(Code.Data.Prefs.PrefName.ViewReportsWorkplace);

        private string SettingButtonId => "userSettingsBtn";
        /// <summary>
        /// Treated as false while User is null, which keeps User Accounts hidden during loading.
        /// </summary>
        private bool IsAdmin => User?.IsAdministrator ?? false;

        private void ShowUserSettings()
        {
            // Does nothing if the menu reference has not been captured yet. Otherwise it opens the
            // menu anchored to the settings button's id.
            userSettingsContextMenu?.Open(SettingButtonId);
        }
    }
}
