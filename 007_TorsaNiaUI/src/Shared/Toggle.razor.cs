/*
 * A collapsible section: a title row with a chevron button and, only while Open is true,
 * ChildContent underneath. Open and OpenChanged form a two-way bindable pair. Clicking the button
 * flips Open locally and reports the new value to the parent.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;


namespace TorsaNia.UI.Shared
{
    public class Toggle : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "title");
            // The open state shows a downward chevron and the closed state a right chevron. Each
            // branch uses its own sequence numbers so the renderer treats the two buttons as
            // different elements.
            if (Open)
            {
            __builder.OpenComponent<DevExpress.Blazor.DxButton>(3);
            __builder.AddAttribute(4, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(DoToggle)));
            __builder.AddAttribute(5, "RenderStyleMode", DevExpress.Blazor.ButtonRenderStyleMode.Text);
            __builder.AddAttribute(6, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Info);
            __builder.AddAttribute(7, "IconCssClass", "oi oi-chevron-bottom");
            __builder.AddAttribute(8, "aria-label", "expand-button");
            __builder.CloseComponent();
        
            } else {
            __builder.OpenComponent<DevExpress.Blazor.DxButton>(9);
            __builder.AddAttribute(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(DoToggle)));
            __builder.AddAttribute(11, "RenderStyleMode", DevExpress.Blazor.ButtonRenderStyleMode.Text);
            __builder.AddAttribute(12, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Info);
            __builder.AddAttribute(13, "IconCssClass", "oi oi-chevron-right");
            __builder.AddAttribute(14, "aria-label", "close-button");
            __builder.CloseComponent();
        

            }
            __builder.AddContent(15, Title);
            __builder.CloseElement();
            // When the section is closed, ChildContent is left out of the tree entirely. Its
            // components are therefore discarded and rebuilt on reopening, and any state they held
            // is lost.
            if (Open)
            {
            __builder.OpenElement(16, "div");
            __builder.AddAttribute(17, "class", "toggle-content");
            __builder.AddContent(18, ChildContent);
            __builder.CloseElement();
        

            }
            __builder.CloseElement();
        }

        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Parameter]
        public bool Open { get; set; }

        [Parameter]
        public EventCallback<bool> OpenChanged { get; set; }

        [Parameter]
        public string TitleCssClass { get; set; }

        private void DoToggle()
        {
            // Open is set locally first so the component re-renders even when no parent binds to
            // it. A parent that does bind supplies the value again on its next parameter pass.
            Open = !Open;
            // The bound parent receives the new value, for example true right after the section
            // opens.
            OpenChanged.InvokeAsync(Open);
        }
    }
}
