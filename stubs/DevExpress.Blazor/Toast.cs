// Stand-in for DevExpress.Blazor: toasts (IToastNotificationService shows them in the named DxToastProvider).
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class ToastOptions
    {
        public string ProviderName { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public ToastThemeMode ThemeMode { get; set; }
        public ToastRenderStyle RenderStyle { get; set; }
    }

    public interface IToastNotificationService
    {
        void ShowToast(ToastOptions options);
        void ShowToast(ToastOptions options, RenderFragment content);
    }

    public class ToastNotificationService : IToastNotificationService
    {
        private readonly List<DxToastProvider> providers = new();

        internal void Register(DxToastProvider provider) => providers.Add(provider);
        internal void Unregister(DxToastProvider provider) => providers.Remove(provider);

        public void ShowToast(ToastOptions options) => ShowToast(options, null);

        public void ShowToast(ToastOptions options, RenderFragment content)
        {
            var provider = providers.FirstOrDefault(p => p.Name == options.ProviderName) ?? providers.FirstOrDefault();
            provider?.Add(options, content);
        }
    }

    public class DxToastProvider : DxComponentBase, IDisposable
    {
        [Inject] private IToastNotificationService Service { get; set; }

        [Parameter] public string Name { get; set; }
        [Parameter] public int MaxToastCount { get; set; } = 5;
        /// <summary>
        /// AnimationType is ignored, and toasts appear and vanish at once in this stub. DevExpress
        /// animates them by this value.
        /// </summary>
        [Parameter] public ToastAnimationType AnimationType { get; set; }
        [Parameter] public TimeSpan DisplayTime { get; set; } = TimeSpan.FromSeconds(5);
        [Parameter] public VerticalEdge VerticalAlignment { get; set; } = VerticalEdge.Top;
        [Parameter] public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Center;

        private readonly List<(ToastOptions Options, RenderFragment Content)> toasts = new();

        protected override void OnInitialized() => (Service as ToastNotificationService)?.Register(this);

        internal void Add(ToastOptions options, RenderFragment content)
        {
            var toast = (options, content);
            _ = InvokeAsync(async () =>
            {
                toasts.Add(toast);
                while (toasts.Count > MaxToastCount) toasts.RemoveAt(0);
                StateHasChanged();
                await Task.Delay(DisplayTime);
                if (toasts.Remove(toast)) StateHasChanged();
            });
        }

        private void Close((ToastOptions, RenderFragment) toast)
        {
            toasts.Remove(toast);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var vertical = VerticalAlignment == VerticalEdge.Top ? "top:0.5rem" : "bottom:0.5rem";
            var horizontal = HorizontalAlignment switch
            {
                HorizontalAlignment.Left => "left:0.5rem",
                HorizontalAlignment.Right => "right:0.5rem",
                _ => "left:50%;transform:translateX(-50%)"
            };
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-toast-provider", CssClass));
            builder.AddAttribute(2, "style", $"position:fixed;z-index:1100;{vertical};{horizontal}");
            foreach (var toast in toasts.ToList())
            {
                builder.OpenElement(3, "div");
                builder.SetKey(toast);
                builder.AddAttribute(4, "class", $"toast show mb-2 text-bg-{StyleName(toast.Options.RenderStyle)}");
                builder.AddAttribute(5, "role", "alert");
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "toast-header");
                builder.OpenElement(8, "strong");
                builder.AddAttribute(9, "class", "me-auto");
                builder.AddContent(10, toast.Options.Title);
                builder.CloseElement();
                builder.OpenElement(11, "button");
                builder.AddAttribute(12, "type", "button");
                builder.AddAttribute(13, "class", "btn-close");
                builder.AddAttribute(14, "aria-label", "Close");
                builder.AddAttribute(15, "onclick", EventCallback.Factory.Create(this, () => Close(toast)));
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class", "toast-body");
                if (toast.Content != null) builder.AddContent(18, toast.Content);
                else builder.AddContent(19, toast.Options.Text);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private static string StyleName(ToastRenderStyle style) => style.ToString().ToLowerInvariant();

        public void Dispose() => (Service as ToastNotificationService)?.Unregister(this);
    }
}
