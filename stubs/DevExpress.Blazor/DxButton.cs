// Stand-in for DevExpress.Blazor: DxButton renders a Bootstrap button that raises Click.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor
{
    public class DxButton : DxComponentBase
    {
        [Parameter] public string Text { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string IconCssClass { get; set; }
        [Parameter] public ButtonIconPosition IconPosition { get; set; }
        [Parameter] public ButtonRenderStyle RenderStyle { get; set; }
        [Parameter] public ButtonRenderStyleMode RenderStyleMode { get; set; }
        [Parameter] public SizeMode? SizeMode { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public bool SubmitFormOnClick { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }

        internal static string ButtonClass(ButtonRenderStyle style, ButtonRenderStyleMode mode, SizeMode? size)
        {
            var name = style == ButtonRenderStyle.None ? "light" : style.ToString().ToLowerInvariant();
            var css = mode switch
            {
                ButtonRenderStyleMode.Outline => "btn btn-outline-" + name,
                ButtonRenderStyleMode.Text => "btn btn-link text-" + name,
                _ => "btn btn-" + name
            };
            // A null SizeMode adds no size class here, so the GlobalOptions SizeMode is never
            // consulted. DevExpress falls back to that global setting when a button sets none.
            if (size == Blazor.SizeMode.Small) css += " btn-sm";
            if (size == Blazor.SizeMode.Large) css += " btn-lg";
            return css;
        }

        internal static void RenderIcon(RenderTreeBuilder builder, string iconCssClass)
        {
            if (string.IsNullOrEmpty(iconCssClass)) return;
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", iconCssClass + " dxbl-image");
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", SubmitFormOnClick ? "submit" : "button");
            builder.AddAttribute(2, "id", Id);
            builder.AddAttribute(3, "class", Css("dxbl-btn", ButtonClass(RenderStyle, RenderStyleMode, SizeMode), CssClass));
            builder.AddAttribute(4, "disabled", !Enabled);
            AddAttributes(builder, 5);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => Click.InvokeAsync(e)));
            if (IconPosition == ButtonIconPosition.BeforeText) RenderIcon(builder, IconCssClass);
            if (!string.IsNullOrEmpty(Text))
            {
                builder.OpenElement(7, "span");
                builder.AddAttribute(8, "class", "mx-1");
                builder.AddContent(9, Text);
                builder.CloseElement();
            }
            builder.AddContent(10, ChildContent);
            if (IconPosition == ButtonIconPosition.AfterText) RenderIcon(builder, IconCssClass);
            builder.CloseElement();
        }
    }
}
