using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Shared
{
    /// <summary>
    /// A row of command buttons or links, spaced apart and placed along the row as Justify says.
    /// </summary>
    public class CommandContainer : ComponentBase
    {
        public enum JustifyDirection
        {
            Start,
            Center,
            End
        }

        [Parameter]
        public string CssClass { get; set; }

        [Parameter]
        public JustifyDirection Justify { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", $"d-flex flex-wrap align-items-center gap-1 justify-content-{Justify.ToString().ToLowerInvariant()} {CssClass}");
            builder.AddContent(2, ChildContent);
            builder.CloseElement();
        }
    }
}
