/*
 * Header bar showing a menu toggle button, a brand link to the root, and the current page title
 * and description from the shared IPageTitleSvc. It subscribes to the service's OnChange in
 * OnInitialized and unsubscribes in Dispose, so every SetTitle or SetDescription call rerenders
 * it. Two DevExpress breakpoints feed screen-size flags, and the extra-small flag swaps the
 * title's font class. Collapsed is a two-way bindable parameter: the toggle flips it and reports
 * the new value through CollapsedChanged.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Shared
{
    public class AppHeader : ComponentBase, IDisposable
    {
        [Inject] private IPageTitleSvc titleSvc { get; set; } = default!;

        /// <summary>
        /// Written only by the breakpoint callbacks below, so both start false until a breakpoint
        /// reports.
        /// </summary>
        bool IsExtraSmall { get; set; }
        bool IsExtraLargeUp { get; set; }

        [Parameter]
        public string? CssClass { get; set; }

        [Parameter]
        public bool Collapsed { get; set; }

        [Parameter]
        public EventCallback<bool> CollapsedChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment brandText = content => content.AddContent(16, "TorsaNia");

            builder.OpenElement(0, "header");
            // CssClass is appended after a space; a null value just leaves a trailing space.
            builder.AddAttribute(1, "class", "d-flex justify-content-between align-items-center navbar-dark bg-primary " + CssClass);
            builder.AddAttribute(2, "role", "heading");

            builder.OpenElement(3, "div");
            builder.OpenElement(4, "button");
            builder.AddAttribute(5, "class", "navbar-light navbar-toggler border-0 m-2");
            builder.AddAttribute(6, "id", "toggle");
            builder.AddAttribute(7, "type", "button");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TriggerCollapsed));
            builder.AddAttribute(9, "aria-label", "toggle navigation menu");
            builder.AddMarkupContent(10, "<span class=\"navbar-toggler-icon\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n    ");

            builder.OpenComponent<NavLink>(12);
            builder.AddComponentParameter(13, "class", "navbar-brand flex-grow-1 fs-5");
            builder.AddComponentParameter(14, "href", "/");
            builder.AddComponentParameter(15, "ChildContent", brandText);
            builder.CloseComponent();
            builder.AddMarkupContent(17, "\r\n    ");

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "justify-end");
            builder.OpenElement(20, "h1");
            builder.AddAttribute(21, "class", "navbar-text fw-normal text-end pb-0 " + FontCSS);
            // Title starts as an empty string in PageTitleSvc, so the heading renders empty until
            // a page sets it.
            builder.AddContent(22, titleSvc.Title);
            builder.CloseElement();
            // Description starts null in PageTitleSvc, so this line stays absent until some page
            // sets non-empty text.
            if (!string.IsNullOrEmpty(titleSvc.Description))
            {
                builder.OpenElement(23, "span");
                builder.AddAttribute(24, "style", "color: white; font-size: small; font-style: italic;");
                builder.AddContent(25, titleSvc.Description);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(26, "\r\n\r\n    ");

            // Each breakpoint reports through IsActiveChanged whether the viewport matches its
            // size. Because the callback is created with this component as receiver, the header
            // rerenders after the lambda stores the flag, which is how FontCSS picks up a size
            // change.
            builder.OpenComponent<DxLayoutBreakpoint>(27);
            builder.AddComponentParameter(28, "DeviceSize", DeviceSize.XLarge);
            builder.AddComponentParameter(29, "IsActive", IsExtraLargeUp);
            builder.AddComponentParameter(30, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => IsExtraLargeUp = value));
            builder.CloseComponent();
            builder.AddMarkupContent(31, "\r\n    ");

            builder.OpenComponent<DxLayoutBreakpoint>(32);
            builder.AddComponentParameter(33, "DeviceSize", DeviceSize.XSmall);
            builder.AddComponentParameter(34, "IsActive", IsExtraSmall);
            builder.AddComponentParameter(35, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => IsExtraSmall = value));
            builder.CloseComponent();

            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // The same method-group delegate is removed in Dispose. Without that, the long-lived
            // service would keep calling StateHasChanged on a component that has been taken off
            // the page.
            titleSvc.OnChange += StateHasChanged;
        }

        /// <summary>
        /// On an extra-small screen the title gets fs-5; on any larger screen it gets
        /// font-size-larger.
        /// </summary>
        private string FontCSS => (this.IsExtraSmall ? "fs-5" : "font-size-larger");

        /// <summary>
        /// The local copy is flipped so the header reflects the change at once. If the parent later
        /// renders with its own Collapsed value, that parameter overwrites this copy.
        /// </summary>
        void TriggerCollapsed()
        {
            Collapsed = !Collapsed;
            CollapsedChanged.InvokeAsync(Collapsed);
        }

        public void Dispose()
        {
            titleSvc.OnChange -= StateHasChanged;
        }
    }
}
