/*
 * Renders a fieldset whose only content is a legend holding Title, with CssClass applied to the
 * fieldset. The result is a titled section heading rather than a wrapper around other content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;


namespace TorsaNia.UI.Shared
{
    public class SectionTitle : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "fieldset");
            __builder.AddAttribute(1, "class", CssClass);
            __builder.OpenElement(2, "legend");
            __builder.AddContent(3, Title);
            __builder.CloseElement();
            __builder.CloseElement();
        }

        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public string CssClass { get; set; }
    }
}
