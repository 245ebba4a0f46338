// Stand-in for DevExpress.Blazor: DxDropDown and DxFlyout show their content under the PositionTarget element while IsOpen; a click outside closes them.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace DevExpress.Blazor
{
    public interface IPopupElementInfo
    {
        EventCallback CloseCallback { get; }
    }

    public abstract class DxPopupBase : DxComponentBase, IPopupElementInfo, IAsyncDisposable
    {
        [Inject] private IJSRuntime JS { get; set; }

        [Parameter] public bool IsOpen { get; set; }
        [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }
        [Parameter] public string PositionTarget { get; set; }
        /// <summary>
        /// PreventCloseOnPositionTargetClick and HeaderVisible are never read in this stub, so no
        /// header is drawn and a click on the PositionTarget hits the backdrop and closes the
        /// popup, which the DevExpress option can prevent.
        /// </summary>
        [Parameter] public bool PreventCloseOnPositionTargetClick { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public bool HeaderVisible { get; set; } = true;

        private IJSObjectReference module;
        private Rect rect;

        public EventCallback CloseCallback => EventCallback.Factory.Create(this, Close);
        private bool placed;

        public sealed class Rect
        {
            public double Left { get; set; }
            public double Top { get; set; }
            public double Right { get; set; }
            public double Bottom { get; set; }
        }

        protected override void OnParametersSet()
        {
            if (!IsOpen) placed = false;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (!IsOpen || placed) return;
            placed = true;
            try
            {
                module ??= await JS.InvokeAsync<IJSObjectReference>("import", "./_content/DevExpress.Blazor/dx-stand-in.js");
                rect = await module.InvokeAsync<Rect>("rectOf", PositionTarget);
            }
            catch (JSException) { rect = null; }
            StateHasChanged();
        }

        protected async Task Close()
        {
            IsOpen = false;
            placed = false;
            await IsOpenChanged.InvokeAsync(false);
        }

        protected virtual string ExtraStyle => "";

        protected abstract void RenderBody(RenderTreeBuilder builder);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!IsOpen) return;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "position:fixed;inset:0;z-index:1054");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create(this, Close));
            builder.CloseElement();
            // The popup goes below the target's bottom-left corner, or near the top centre of the
            // window when the target can't be measured; PositionMode, RestrictionTarget, CloseMode
            // and FitToRestriction are never read, while DevExpress uses them to place, fit and
            // close the popup.
            var position = rect == null ? "top:20%;left:50%;transform:translateX(-50%);" : FormattableString.Invariant($"top:{rect.Bottom}px;left:{rect.Left}px;");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", Css("dxbl-popup card shadow", CssClass));
            builder.AddAttribute(5, "style", $"position:fixed;z-index:1055;{position}" + (string.IsNullOrEmpty(Width) ? "" : $"width:{Width};") + ExtraStyle);
            AddAttributes(builder, 6);
            builder.AddContent(7, RenderBody);
            builder.CloseElement();
        }

        public async ValueTask DisposeAsync()
        {
            try { if (module != null) await module.DisposeAsync(); }
            catch (JSDisconnectedException) { }
        }
    }

    public class DxDropDown : DxPopupBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public RenderFragment<IPopupElementInfo> BodyTemplate { get; set; }
        [Parameter] public RenderFragment<IPopupElementInfo> BodyContentTemplate { get; set; }
        [Parameter] public RenderFragment<IPopupElementInfo> FooterContentTemplate { get; set; }
        [Parameter] public bool FooterVisible { get; set; }
        [Parameter] public string BodyCssClass { get; set; }
        [Parameter] public string MinWidth { get; set; }
        [Parameter] public string MaxHeight { get; set; }
        [Parameter] public DropDownPositionMode PositionMode { get; set; }
        [Parameter] public string RestrictionTarget { get; set; }
        [Parameter] public DropDownCloseMode CloseMode { get; set; }

        protected override string ExtraStyle => (string.IsNullOrEmpty(MinWidth) ? "" : $"min-width:{MinWidth};") + (string.IsNullOrEmpty(MaxHeight) ? "" : $"max-height:{MaxHeight};overflow:auto;");

        protected override void RenderBody(RenderTreeBuilder builder)
        {
            if (BodyTemplate != null)
            {
                builder.AddContent(0, BodyTemplate(this));
                return;
            }
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", Css("card-body p-2", BodyCssClass));
            if (BodyContentTemplate != null) builder.AddContent(3, BodyContentTemplate(this));
            else builder.AddContent(4, ChildContent);
            builder.CloseElement();
            if (FooterVisible && FooterContentTemplate != null)
            {
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "card-footer p-2");
                builder.AddContent(7, FooterContentTemplate(this));
                builder.CloseElement();
            }
        }
    }

    public class DxFlyout : DxPopupBase
    {
        [Parameter] public string BodyText { get; set; }
        [Parameter] public bool FitToRestriction { get; set; }
        [Parameter] public FlyoutCloseMode CloseMode { get; set; }

        protected override void RenderBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card-body p-2");
            builder.AddContent(2, BodyText);
            builder.CloseElement();
        }
    }
}
