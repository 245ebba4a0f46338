// Stand-in for Syncfusion.Blazor: SfColorPicker binds a hex colour through the browser's colour input.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Inputs
{
    public class SfColorPicker : ComponentBase
    {
        [Parameter] public string Value { get; set; }
        [Parameter] public EventCallback<string> ValueChanged { get; set; }
        [Parameter] public bool EnableOpacity { get; set; } = true;

        private async Task Set(string value)
        {
            Value = value;
            await ValueChanged.InvokeAsync(value);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "color");
            builder.AddAttribute(2, "class", "form-control form-control-color e-colorpicker");
            // The colour input takes #rrggbb only, so an alpha part is left off.
            builder.AddAttribute(3, "value", Value?.Length > 7 ? Value[..7] : Value);
            builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Set(e.Value?.ToString())));
            builder.CloseElement();
        }
    }
}
