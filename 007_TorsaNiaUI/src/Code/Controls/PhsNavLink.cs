/*
 * Renders a NavLink as a bare anchor whose click runs a caller-supplied callback, with an Enabled
 * switch and optional inline style. BuildRenderTree writes the splatted attributes, then a class
 * picked from the enabled state, and wires onclick to InternalClick only when enabled.
 * InternalClick shares the clicking flag across calls, so a click that arrives while DoClick is
 * still awaiting is dropped.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Code.Controls;

public class PhsNavLink : NavLink
{
    [Parameter]
    public string Style { get; set; }
    [Parameter]
    public bool DoNotDim { get; set; }
    [Parameter]
    public bool Enabled { get; set; } = true;
    [Parameter]
    public EventCallback<MouseEventArgs> DoClick { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "a");
        builder.AddMultipleAttributes(1, AdditionalAttributes);

        if (!Enabled)
        {
            // Written after the splatted attributes, so this class value is the one rendered; e.g.
            // CssClass "nav-link active" with DoNotDim false gives "nav-link active
            // phs-navlink-disabled".
            builder.AddAttribute(2, "class", CssClass + (DoNotDim ? " phs-navlink-disabled-not-dimmed" : " phs-navlink-disabled"));
        }
        else
        {
            builder.AddAttribute(2, "class", CssClass + " clickable");
        }

        if (!string.IsNullOrWhiteSpace(Style))
        {
            builder.AddAttribute(3, "style", Style);
        }

        if (Enabled)
        {
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, InternalClick));
        }
        builder.AddContent(5, ChildContent);
        builder.CloseElement();
    }

    private bool clicking = false;

    private async Task InternalClick(MouseEventArgs args)
    {
        if (clicking)
        {
            return;
        }

        clicking = true;

        try
        {
            await DoClick.InvokeAsync(args);
        }
        finally
        {
            // Reset in finally so a throwing DoClick does not block every later click.
            clicking = false;
        }
    }
}
