// Stand-in for Blazored.Modal: options, parameters, the cascading host that shows the open modals, and the instance each modal's content closes.
using System.Collections;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;

namespace Blazored.Modal
{
    public enum ModalPosition { Center, BottomRight }

    public class ModalAnimation
    {
        public double Duration { get; private init; }

        public static ModalAnimation FadeInOut(double duration) => new() { Duration = duration };
    }

    public class ModalOptions
    {
        public string Class { get; set; }
        public ModalPosition? Position { get; set; }
        public string PositionCustomClass { get; set; }
        public bool? HideHeader { get; set; }
        public bool? HideCloseButton { get; set; }
        public bool? DisableBackgroundCancel { get; set; }
        public bool? ContentScrollable { get; set; }
        /// <summary>
        /// This per-modal option is never read in this stub, so it has no effect, whereas
        /// Blazored.Modal uses it to decide for each modal whether to focus the first element.
        /// </summary>
        public bool? FocusFirstElement { get; set; }
        public bool? UseCustomLayout { get; set; }
        public ModalAnimation Animation { get; set; }
    }

    public class ModalParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> values = new();

        public ModalParameters Add(string name, object value)
        {
            values[name] = value;
            return this;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddBlazoredModalServices(this IServiceCollection services) =>
            services.AddScoped<IModalService, ModalService>();
    }

    public class CascadingBlazoredModal : ComponentBase, IDisposable
    {
        [Inject] private IModalService Service { get; set; }

        [Parameter] public RenderFragment ChildContent { get; set; }
        /// <summary>
        /// FocusFirstElement is accepted but read nowhere in this stub, so no element gets focus
        /// when a modal opens. Blazored.Modal, by contrast, focuses the first focusable element of
        /// the modal when this is true.
        /// </summary>
        [Parameter] public bool FocusFirstElement { get; set; } = true;
        [Parameter] public bool DisableBackgroundCancel { get; set; }
        [Parameter] public ModalAnimation Animation { get; set; }

        private ModalService Modals => Service as ModalService;

        protected override void OnInitialized()
        {
            if (Modals != null) Modals.Changed += OnChanged;
        }

        private void OnChanged() => InvokeAsync(StateHasChanged);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<IModalService>>(0);
            builder.AddComponentParameter(1, "Value", Service);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
            foreach (var modal in Modals?.Open.ToList() ?? new())
            {
                builder.OpenComponent<BlazoredModalInstance>(4);
                builder.SetKey(modal);
                builder.AddComponentParameter(5, "Reference", modal);
                builder.AddComponentParameter(6, "DisableBackgroundCancel", modal.Options.DisableBackgroundCancel ?? DisableBackgroundCancel);
                builder.CloseComponent();
            }
        }

        public void Dispose()
        {
            if (Modals != null) Modals.Changed -= OnChanged;
        }
    }

    public class BlazoredModalInstance : ComponentBase
    {
        [Parameter] public IModalReference Reference { get; set; }
        [Parameter] public bool DisableBackgroundCancel { get; set; }

        private ModalReference Modal => (ModalReference)Reference;

        public string Title => Modal.Title;

        public Task CloseAsync() => CloseAsync(ModalResult.Ok());

        public Task CloseAsync(ModalResult result)
        {
            Reference.Close(result);
            return Task.CompletedTask;
        }

        public Task CancelAsync() => CloseAsync(ModalResult.Cancel());

        public void SetTitle(string title)
        {
            Modal.Title = title;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var options = Modal.Options;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "blazored-modal-container");
            builder.AddAttribute(2, "style", "position:fixed;inset:0;z-index:1050;display:flex;align-items:center;justify-content:center");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "blazored-modal-overlay modal-backdrop show");
            if (!DisableBackgroundCancel) builder.AddAttribute(5, "onclick", EventCallback.Factory.Create(this, CancelAsync));
            builder.CloseElement();
            var position = options.Position == ModalPosition.BottomRight ? "align-self:flex-end;margin-left:auto;margin:1rem;" : "";
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", string.Join(" ", new[] { "blazored-modal", options.UseCustomLayout == true ? null : "modal-content bg-body p-3 rounded shadow", options.Class, options.PositionCustomClass }.Where(c => !string.IsNullOrEmpty(c))));
            builder.AddAttribute(8, "role", "dialog");
            builder.AddAttribute(9, "aria-modal", "true");
            builder.AddAttribute(10, "style", "position:relative;z-index:1051;max-height:100vh;" + position + (options.ContentScrollable == true ? "overflow:auto;" : ""));
            if (options.HideHeader != true && options.UseCustomLayout != true)
            {
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "blazored-modal-header d-flex justify-content-between align-items-center mb-2");
                builder.OpenElement(13, "h5");
                builder.AddAttribute(14, "class", "blazored-modal-title mb-0");
                builder.AddContent(15, Modal.Title);
                builder.CloseElement();
                if (options.HideCloseButton != true)
                {
                    builder.OpenElement(16, "button");
                    builder.AddAttribute(17, "type", "button");
                    builder.AddAttribute(18, "class", "btn-close");
                    builder.AddAttribute(19, "aria-label", "Close");
                    builder.AddAttribute(20, "onclick", EventCallback.Factory.Create(this, CancelAsync));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.OpenComponent<CascadingValue<BlazoredModalInstance>>(21);
            builder.AddComponentParameter(22, "Value", this);
            builder.AddComponentParameter(23, "IsFixed", true);
            builder.AddComponentParameter(24, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent(25, Modal.Component);
                foreach (var p in Modal.Parameters) content.AddComponentParameter(26, p.Key, p.Value);
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
