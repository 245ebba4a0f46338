/*
 * Root component that emits the DevExpress resource scripts and then a Router over this assembly's
 * routable components. Each matched page, and the not-found text, is wrapped in one of two layouts
 * chosen once from the starting URI.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI
{
    public class App : ComponentBase
    {
        /// <summary>
        /// Set only in OnInitialized, so later client-side navigation keeps the layout picked at
        /// first load.
        /// </summary>
        private Type? LayoutType { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Matched routes render through RouteView with the chosen layout as default; a page's
            // own Layout attribute still takes precedence.
            RenderFragment<RouteData> found = routeData => content =>
            {
                content.OpenComponent<RouteView>(5);
                content.AddComponentParameter(6, "RouteData", routeData);
                content.AddComponentParameter(7, "DefaultLayout", LayoutType);
                content.CloseComponent();
            };

            RenderFragment notFoundMessage = content =>
                content.AddMarkupContent(12, "<p>Sorry, there's nothing at this address.</p>");

            // Unmatched routes get the same layout, so the not-found message appears inside the
            // usual frame.
            RenderFragment notFound = content =>
            {
                content.OpenComponent<LayoutView>(9);
                content.AddComponentParameter(10, "Layout", LayoutType);
                content.AddComponentParameter(11, "ChildContent", notFoundMessage);
                content.CloseComponent();
            };

            builder.AddContent(0, DxResourceManager.RegisterScripts(default(Action<ResourcesConfigurator>)));
            builder.AddMarkupContent(1, "\r\n\r\n");

            builder.OpenComponent<Router>(2);
            builder.AddComponentParameter(3, "AppAssembly", typeof(Program).Assembly);
            builder.AddComponentParameter(4, "Found", found);
            builder.AddComponentParameter(8, "NotFound", notFound);
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            // Uppercasing makes the test case-insensitive: a URI ending in /p5/chart becomes
            // .../P5/CHART and selects P5Layout. One ending in /p5 with no trailing slash does not
            // match and gets MainLayout.
            var p5Uri = NavigationManager.Uri.ToUpper().Contains("/P5/");

            LayoutType = p5Uri ? typeof(P5Layout) : typeof(MainLayout);
        }
    }
}
