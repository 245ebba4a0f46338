// Stand-in for DevExpress.Blazor: DxLayoutBreakpoint tells whether the window is of the given device size (CSS media query).
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace DevExpress.Blazor
{
    public class DxLayoutBreakpoint : ComponentBase, IAsyncDisposable
    {
        [Inject] private IJSRuntime JS { get; set; }

        /// <summary>
        /// This stub builds its media query from DeviceSize alone; the library component also takes
        /// MinWidth and MaxWidth.
        /// </summary>
        [Parameter] public DeviceSize DeviceSize { get; set; }
        [Parameter] public bool IsActive { get; set; }
        [Parameter] public EventCallback<bool> IsActiveChanged { get; set; }

        private IJSObjectReference module, watch;
        private DotNetObjectReference<DxLayoutBreakpoint> self;

        // Bootstrap's breakpoints: each device size is the range up to the next one.
        private string Query => DeviceSize switch
        {
            DeviceSize.XSmall => "(max-width: 575.98px)",
            DeviceSize.Small => "(min-width: 576px) and (max-width: 767.98px)",
            DeviceSize.Medium => "(min-width: 768px) and (max-width: 991.98px)",
            DeviceSize.Large => "(min-width: 992px) and (max-width: 1199.98px)",
            _ => "(min-width: 1200px)"
        };

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (!firstRender) return;
            self = DotNetObjectReference.Create(this);
            module = await JS.InvokeAsync<IJSObjectReference>("import", "./_content/DevExpress.Blazor/dx-stand-in.js");
            watch = await module.InvokeAsync<IJSObjectReference>("watchMedia", Query, self);
        }

        [JSInvokable]
        public async Task MediaChanged(bool matches)
        {
            if (matches == IsActive) return;
            IsActive = matches;
            await InvokeAsync(() => IsActiveChanged.InvokeAsync(matches));
        }

        public async ValueTask DisposeAsync()
        {
            try
            {
                if (watch != null) await watch.InvokeVoidAsync("dispose");
                if (module != null) await module.DisposeAsync();
            }
            catch (JSDisconnectedException) { }
            self?.Dispose();
        }
    }
}
