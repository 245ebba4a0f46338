using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Shared
{
    /// <summary>
    /// The layout App picks for addresses under /P5/, where a page runs hosted inside P5: the page
    /// alone, with no header or navigation of its own (P5 has them), inside BaseLayout for its
    /// dialogs, toasts and busy overlay. Pages read IsP5Hosted to hand their commands to P5.
    /// </summary>
    [Layout(typeof(BaseLayout))]
    public class P5Layout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<bool>>(0);
            builder.AddComponentParameter(1, "Name", "IsP5Hosted");
            builder.AddComponentParameter(2, "Value", true);
            builder.AddComponentParameter(3, "IsFixed", true);
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "container-fluid");
                content.AddContent(7, Body);
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
