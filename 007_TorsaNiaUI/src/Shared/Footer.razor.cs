#pragma warning disable 1591

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Shared
{
    public class Footer : ComponentBase
    {
        [Parameter]
        public string Class { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // The parent's Class is appended after a space; null leaves only the base classes.
            builder.AddAttribute(1, "class", "d-flex justify-content-between " + Class);

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "d-block d-sm-none");
            builder.AddMarkupContent(4, "Powered by CYVIREN © ");
            builder.AddContent(5, DateTime.Now.Year);
            builder.CloseElement();
            builder.AddMarkupContent(6, "\r\n    ");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "d-none d-sm-block");
            builder.AddMarkupContent(9, "Powered by DraviVel Health Systems © ");
            builder.AddContent(10, DateTime.Now.Year);
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n    ");

            builder.AddMarkupContent(12, "<div>Test@User.example (P5Prod)</div>");
            builder.CloseElement();
        }
    }
}
#pragma warning restore 1591
