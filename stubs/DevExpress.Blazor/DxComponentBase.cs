// Stand-in for DevExpress.Blazor: base of the stand-in components (CSS class, extra HTML attributes).
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public abstract class DxComponentBase : ComponentBase
    {
        [Parameter] public string CssClass { get; set; }
        [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> Attributes { get; set; }

        // Writes the HTML attributes the caller passed (aria-label, style, title, on...).
        protected void AddAttributes(RenderTreeBuilder builder, int sequence)
        {
            if (Attributes == null) return;
            foreach (var a in Attributes)
            {
                if (a.Value is string || a.Value is bool || (a.Value != null && a.Value.GetType().IsPrimitive)
                    || a.Key.StartsWith("on", StringComparison.Ordinal))
                    builder.AddAttribute(sequence, a.Key, a.Value);
            }
        }

        protected static string Css(params string[] classes) => string.Join(" ", classes.Where(c => !string.IsNullOrWhiteSpace(c)));
    }
}
