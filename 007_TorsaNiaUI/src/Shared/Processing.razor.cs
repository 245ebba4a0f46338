/*
 * Shows a full-page overlay with a spinner while IProcessingSvc.Show is true. The component
 * subscribes to ShowChanged in OnInitialized, re-renders on every event, and unsubscribes in
 * Dispose so the service no longer holds the handler.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.BaseComponent;


namespace TorsaNia.UI.Shared
{
    public class Processing : ComponentBase, IDisposable
    {

        [Inject] private IProcessingSvc ProcessingSvc { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            if (ProcessingSvc?.Show ?? false)
            {
            __builder.AddMarkupContent(0, "<div id=\"processingOverlay\" class=\"d-flex justify-content-center\"><div id=\"processingMsg\"><div id=\"processingSpinner\" class=\"mx-auto\"></div></div></div>");
            }

        }

        protected override void OnInitialized()
        {
            ProcessingSvc.ShowChanged += ShowChanged;
        }

        private void ShowChanged(bool obj)
        {
            // The bool argument is ignored because BuildRenderTree reads Show directly.
            StateHasChanged();
        }

        public void Dispose()
        {
            ProcessingSvc.ShowChanged -= ShowChanged;
        }
    }
}
