// The alert style under the name the newer pages give it.
global using CyvirenAlertType = TorsaNia.UI.Shared.PhsAlertType;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Shared {
    /// <summary>
    /// Style of an alert banner.
    /// </summary>
    public enum PhsAlertType {
        Primary,
        Secondary,
        Info,
        Warning
    }

    /// <summary>
    /// An alert banner showing Message and then any child content, in the user's alert text
    /// colour (the cyviren-alert-text-color class BaseLayout fills from the preference).
    /// </summary>
    public class PhsAlert : ComponentBase {
        [Parameter] public string Message { get; set; }

        [Parameter] public PhsAlertType Type { get; set; }

        [Parameter] public string CssClass { get; set; }

        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", $"alert alert-{Type.ToString().ToLowerInvariant()} cyviren-alert-text-color {CssClass}");
            builder.AddAttribute(2, "role", "alert");
            builder.AddContent(3, Message);
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The alert banner under the name the newer pages give it.
    /// </summary>
    public class CyvirenAlert : PhsAlert {
    }
}
