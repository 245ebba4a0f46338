/*
 * Lays out the main page: a header, the left navigation, a horizontal splitter holding the routed
 * Body and, when docking is shown, a DockingWindow pane, followed by a footer and four screen
 * breakpoint watchers. The breakpoints feed XLargeUp and IsMediumDownScreen, which decide whether
 * the nav is collapsed and whether the dock pane is shown. Splitter pane sizes go to and from
 * local storage through SplitterStateHelper under a fixed key, loaded after render whenever the
 * dock is shown and not yet loaded. The component re-renders on DockingSvc add and remove events,
 * starts the check-in notification service when the repo reports it enabled, and undoes these
 * subscriptions in Dispose.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Logout;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.LocalStorage;
using Blazored.LocalStorage;

namespace TorsaNia.UI.Shared
{
    /// <summary>
    /// Collapsed is both a parameter and internal state, changed by the header, the XLarge
    /// breakpoint and navigation.
    /// </summary>
    [Layout(typeof(BaseLayout))]
    public class MainLayout : LayoutComponentBase, IDisposable
    {
        [Inject]
        private ICheckInNotificationRepo CheckInNotificationRepo { get; set; }

        [Inject]
        private ICheckInNotificationSvc CheckInNotificationSvc { get; set; }

        [Inject]
        private ILocalStorageService StorageSvc { get; set; }

        [Inject]
        private ILogoutSvc LogOutSvc { get; set; }

        [Inject]
        private DockingSvc DockingSvc { get; set; }

        [Parameter]
        public bool Collapsed { get; set; }

        /// <summary>
        /// Created in OnInitializedAsync before its first await, so it already exists when the
        /// first render passes its SaveSettings to the splitter.
        /// </summary>
        private SplitterStateHelper splitterStateHelper;
        private bool XLargeUp
        {
            get { return xLargeUp; }
            // Only a real change acts: entering XLarge expands the nav and leaving it collapses
            // the nav, while repeated reports of the same size leave a user's toggle alone.
            set
            {
                if (xLargeUp == value)
                {
                    return;
                }

                xLargeUp = value;
                Collapsed = !XLargeUp;
            }
        }

        private bool ShowDock
        {
            // The dock stays hidden on medium and smaller screens even when the docking service
            // wants it shown.
            get => DockingSvc.ShowDock && !IsMediumDownScreen;
        }

        private string DockClass
        {
            get
            {
                if (!ShowDock)
                {
                    return "";
                }

                return "docked-body";
            }
        }

        public string NavCssClass
        {
            get
            {
                if (!Collapsed)
                {
                    return "";
                }

                return "left-nav-collapsed";
            }
        }

        public string ContentCssClass
        {
            get
            {
                // Below XLarge the content is collapsed even with the nav open; for example
                // Collapsed false and XLargeUp false still gives content-collapsed.
                if (!Collapsed && XLargeUp)
                {
                    return "";
                }

                return "content-collapsed";
            }
        }

        /// <summary>
        /// True while any of the Medium, Small or XSmall breakpoints is active; updated only from
        /// their callbacks.
        /// </summary>
        private bool IsMediumDownScreen;
        private bool xLargeUp;
        private bool mediumScreen;
        private bool smallScreen;
        private bool xSmallScreen;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "b-wgp92vrrft");
            __builder.OpenComponent<AppHeader>(2);
            __builder.AddComponentParameter(3, "Collapsed", Collapsed);
            // Two-way binding lets the header toggle Collapsed and have the change flow back into
            // this layout.
            __builder.AddComponentParameter(4, "CollapsedChanged", RuntimeHelpers.CreateInferredEventCallback(this, __value => Collapsed = __value, Collapsed));
            __builder.CloseComponent();
            __builder.AddMarkupContent(5, "\r\n    ");
            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "main");
            __builder.AddAttribute(8, "b-wgp92vrrft");
            __builder.OpenComponent<LeftNav>(9);
            __builder.AddComponentParameter(10, "CssClass", NavCssClass);
            __builder.AddComponentParameter(11, "NavClicked", EventCallback.Factory.Create(this, OnNav));
            __builder.CloseComponent();
            __builder.AddMarkupContent(12, "\r\n        ");
            __builder.OpenComponent<Telerik.Blazor.Components.TelerikSplitter>(13);
            __builder.AddComponentParameter(14, "Class", "splitter border-0");
            // Every pane resize saves the current sizes through the helper.
            __builder.AddComponentParameter(15, "OnResize", EventCallback.Factory.Create<Telerik.Blazor.Components.SplitterResizeEventArgs>(this, splitterStateHelper.SaveSettings));
            __builder.AddComponentParameter(16, "OnExpand", EventCallback.Factory.Create<Telerik.Blazor.Components.SplitterExpandEventArgs>(this, OnCollapseExpand));
            __builder.AddComponentParameter(17, "Width", "100%");
            __builder.AddComponentParameter(18, "Height", "100%");
            __builder.AddComponentParameter(19, "Orientation", Telerik.Blazor.SplitterOrientation.Horizontal);
            __builder.AddAttribute(20, "SplitterPanes", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<Telerik.Blazor.Components.SplitterPane>(21);
                __builder2.AddAttribute(22, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.OpenElement(23, "div");
                    __builder3.AddAttribute(24, "class", "content " + ContentCssClass);
                    __builder3.AddAttribute(25, "b-wgp92vrrft");
                    __builder3.OpenElement(26, "div");
                    __builder3.AddAttribute(27, "class", "container-fluid " + DockClass);
                    __builder3.AddAttribute(28, "b-wgp92vrrft");
                    __builder3.AddContent(29, Body);
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }));
                __builder2.CloseComponent();

                // The dock pane only exists while ShowDock is true, so hiding the dock removes the
                // DockingWindow and its pages from the tree.
                if (ShowDock)
                {
                    __builder2.OpenComponent<Telerik.Blazor.Components.SplitterPane>(30);
                    __builder2.AddComponentParameter(31, "Collapsed", IsMediumDownScreen);
                    // The pane starts at 30% of the width but is never narrower than 460px.
                    __builder2.AddComponentParameter(32, "Min", "460px");
                    __builder2.AddComponentParameter(33, "Size", "30%");
                    // A dock pane size change is passed on through DockingSvc.DockedPageResized
                    // for any listener.
                    __builder2.AddComponentParameter(34, "SizeChanged", EventCallback.Factory.Create<string>(this, SplitterSizeChanged));
                    __builder2.AddAttribute(35, "ChildContent", (RenderFragment)(__builder3 =>
                    {
                        __builder3.OpenComponent<DockingWindow>(36);
                        __builder3.CloseComponent();
                    }));
                    __builder2.CloseComponent();
                }
            }));
            // The helper receives the rendered splitter here, before OnAfterRenderAsync asks it to
            // load saved sizes.
            __builder.AddComponentReferenceCapture(37, __value => splitterStateHelper.Splitter = (Telerik.Blazor.Components.TelerikSplitter)__value);
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.OpenComponent<Footer>(58);
            __builder.AddComponentParameter(59, "Class", "border-top px-3 py-1 small");
            __builder.CloseComponent();
            __builder.AddMarkupContent(38, "\r\n    ");
            // The Medium, Small and XSmall breakpoints each keep their own flag, and
            // IsMediumDownScreen is true while any of them is active.
            __builder.OpenComponent<DevExpress.Blazor.DxLayoutBreakpoint>(39);
            // The XLarge breakpoint drives the XLargeUp setter, which in turn sets Collapsed.
            __builder.AddComponentParameter(40, "DeviceSize", DevExpress.Blazor.DeviceSize.XLarge);
            __builder.AddComponentParameter(41, "IsActive", XLargeUp);
            __builder.AddComponentParameter(42, "IsActiveChanged", RuntimeHelpers.CreateInferredEventCallback(this, __value => XLargeUp = __value, XLargeUp));
            __builder.CloseComponent();
            __builder.AddMarkupContent(43, "\r\n    ");
            __builder.OpenComponent<DevExpress.Blazor.DxLayoutBreakpoint>(44);
            __builder.AddComponentParameter(45, "DeviceSize", DevExpress.Blazor.DeviceSize.Medium);
            __builder.AddComponentParameter(46, "IsActive", mediumScreen);
            __builder.AddComponentParameter(47, "IsActiveChanged", RuntimeHelpers.CreateInferredEventCallback(this, __value => { mediumScreen = __value; IsMediumDownScreen = mediumScreen || smallScreen || xSmallScreen; }, mediumScreen));
            __builder.CloseComponent();
            __builder.AddMarkupContent(48, "\r\n    ");
            __builder.OpenComponent<DevExpress.Blazor.DxLayoutBreakpoint>(49);
            __builder.AddComponentParameter(50, "DeviceSize", DevExpress.Blazor.DeviceSize.Small);
            __builder.AddComponentParameter(51, "IsActive", smallScreen);
            __builder.AddComponentParameter(52, "IsActiveChanged", RuntimeHelpers.CreateInferredEventCallback(this, __value => { smallScreen = __value; IsMediumDownScreen = mediumScreen || smallScreen || xSmallScreen; }, smallScreen));
            __builder.CloseComponent();
            __builder.AddMarkupContent(53, "\r\n    ");
            __builder.OpenComponent<DevExpress.Blazor.DxLayoutBreakpoint>(54);
            __builder.AddComponentParameter(55, "DeviceSize", DevExpress.Blazor.DeviceSize.XSmall);
            __builder.AddComponentParameter(56, "IsActive", xSmallScreen);
            __builder.AddComponentParameter(57, "IsActiveChanged", RuntimeHelpers.CreateInferredEventCallback(this, __value => { xSmallScreen = __value; IsMediumDownScreen = mediumScreen || smallScreen || xSmallScreen; }, xSmallScreen));
            __builder.CloseComponent();
            __builder.CloseElement();
        }

        private void OnNav()
        {
            // After navigation the nav collapses only on screens below XLarge where it is
            // currently open, so it does not cover the content.
            if (Collapsed || XLargeUp)
            {
                return;
            }

            Collapsed = true;
        }

        protected override async Task OnInitializedAsync()
        {
            // XLargeUp is false until the breakpoint reports, so the nav starts collapsed.
            Collapsed = !XLargeUp;

            splitterStateHelper = new SplitterStateHelper(StorageSvc, LocalStorageKeys.MainLayoutDockSplitterState);
            
            DockingSvc.DockedPageAdded += OnDockedPageAdded;
            DockingSvc.DockedPageRemoved += OnDockedPageRemoved;

            // The service starts only when the call succeeded and its value is true; a failed call
            // leaves it stopped.
            RepoServiceResult<SingleValueResponse<bool>> checkInNfDisabled = await CheckInNotificationRepo.Enabled();

            if (checkInNfDisabled.Success && checkInNfDisabled.Result.Value)
            {
                CheckInNotificationSvc.Start();
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (ShowDock)
            {
                // The null-conditional comparison is false when the helper is null, so loading
                // only happens once the helper exists and settings are not yet loaded.
                if (splitterStateHelper?.SettingsLoaded == false)
                {
                    await splitterStateHelper.LoadSettings();
                }
            }

            // Clearing the flag while the dock is hidden makes the saved sizes load again the next
            // time the dock pane appears.
            if (!ShowDock && splitterStateHelper != null)
            {
                splitterStateHelper.SettingsLoaded = false;
            }
        }

        /// <summary>
        /// Expanding or collapsing a pane saves the sizes first and then re-renders.
        /// </summary>
        public async void OnCollapseExpand()
        {
            await splitterStateHelper.SaveSettings();
            StateHasChanged();
        }

        private void SplitterSizeChanged()
        {
            DockingSvc.DockedPageResized?.Invoke();
        }

        /// <summary>
        /// Docked page changes can change ShowDock and the dock pane, so the layout re-renders.
        /// </summary>
        private void OnDockedPageAdded(DockedPageSettings x) => StateHasChanged();

        private void OnDockedPageRemoved(RemoveDockedPageArgs x) => StateHasChanged();

        public void Dispose()
        {
            // Disposing the layout also disposes the logout service and stops check-in
            // notifications, besides removing the DockingSvc handlers.
            LogOutSvc?.Dispose();
            CheckInNotificationSvc.Stop();

            DockingSvc.DockedPageAdded -= OnDockedPageAdded;
            DockingSvc.DockedPageRemoved -= OnDockedPageRemoved;
        }
    }
}
