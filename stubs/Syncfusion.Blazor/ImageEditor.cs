// Stand-in for Syncfusion.Blazor: SfImageEditor shows the opened image with zoom and reset tools and hands it back as a data URL.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Syncfusion.Blazor.ImageEditor
{
    public class ImageEditorToolbarItemModel
    {
        public string Name { get; set; }
    }

    public class ImageEditorEvents : ComponentBase
    {
        [CascadingParameter] private SfImageEditor Editor { get; set; }

        [Parameter] public EventCallback<object> Created { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender) await Created.InvokeAsync(Editor);
        }
    }

    /// <summary>
    /// Only zoom in, zoom out and reset are offered here, and any other toolbar name is ignored,
    /// unlike Syncfusion's image editor, which also crops, rotates, flips and annotates the image.
    /// </summary>
    public class SfImageEditor : ComponentBase, IAsyncDisposable
    {
        [Inject] private IJSRuntime JS { get; set; }

        [Parameter] public List<ImageEditorToolbarItemModel> Toolbar { get; set; }
        [Parameter] public string CssClass { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private string source;
        private double zoom = 1;
        private IJSObjectReference module;

        // Opens an image given as a URL (object or data URL) or as bytes; null clears it.
        public Task OpenAsync(object image)
        {
            source = image switch
            {
                null => null,
                byte[] bytes => "data:image/png;base64," + Convert.ToBase64String(bytes),
                string url when url.StartsWith("data:") || url.Contains(':') || url.StartsWith("/") => url,
                string base64 => "data:image/png;base64," + base64,
                _ => image.ToString()
            };
            zoom = 1;
            return InvokeAsync(StateHasChanged);
        }

        public Task RefreshAsync() => InvokeAsync(StateHasChanged);

        public async Task<string> GetImageDataUrlAsync()
        {
            if (source == null || source.StartsWith("data:")) return source;
            module ??= await JS.InvokeAsync<IJSObjectReference>("import", "./_content/Syncfusion.Blazor/syncfusion-stand-in.js");
            return await module.InvokeAsync<string>("toDataUrl", source);
        }

        private bool Has(string tool) => Toolbar?.Any(t => t.Name == tool) == true;

        private void ToolButton(RenderTreeBuilder builder, string text, Action action)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", "button");
            builder.AddAttribute(2, "class", "btn btn-outline-secondary btn-sm me-1");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create(this, action));
            builder.AddContent(4, text);
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-image-editor d-flex flex-column h-100 " + CssClass);
            builder.OpenComponent<CascadingValue<SfImageEditor>>(2);
            builder.AddComponentParameter(3, "Value", this);
            builder.AddComponentParameter(4, "IsFixed", true);
            builder.AddComponentParameter(5, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "e-toolbar p-1");
            if (Has("Zoom"))
            {
                builder.AddContent(8, b => ToolButton(b, "+", () => zoom *= 1.25));
                builder.AddContent(9, b => ToolButton(b, "−", () => zoom /= 1.25));
            }
            if (Has("Reset")) builder.AddContent(10, b => ToolButton(b, "Reset", () => zoom = 1));
            builder.CloseElement();
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "flex-grow-1 overflow-auto text-center");
            if (source != null)
            {
                builder.OpenElement(13, "img");
                builder.AddAttribute(14, "src", source);
                builder.AddAttribute(15, "alt", "");
                builder.AddAttribute(16, "style", FormattableString.Invariant($"max-width:{100 * zoom}%;transform-origin:top center"));
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        public async ValueTask DisposeAsync()
        {
            try { if (module != null) await module.DisposeAsync(); }
            catch (JSDisconnectedException) { }
        }
    }
}
