/*
 * Shows a line of text with an info icon, plus a DevExpress flyout that repeats the same text
 * beside it. Moving the mouse onto or off the container, or clicking the icon, flips IsOpen, and
 * the flyout takes that value as its open state. When the flyout closes itself, IsOpenChanged
 * writes the change back into IsOpen. The flyout finds its anchor through a CSS id selector built
 * from positionTagetId, so the div id and the PositionTarget must come from the same value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using System;

namespace TorsaNia.UI.Shared
{
    public class CyvirenInfoDisplay : CyvirenComponentBase
    {
        ElementReference containerRef;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            // This id is the target of the flyout's "#" PositionTarget selector further down.
            __builder.AddAttribute(1, "id", positionTagetId);
            __builder.AddAttribute(2, "class", "info-container");
            __builder.AddAttribute(3, "onmouseover", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ToggleFlyout)));
            __builder.AddAttribute(4, "onmouseout", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ToggleFlyout)));
            __builder.AddElementReferenceCapture(5, (__value) => {
                containerRef = __value;
            }
            );
            __builder.OpenElement(6, "span");
            __builder.AddAttribute(7, "class", "display-txt");
            // Width is concatenated as given, so "200px" becomes "width: 200px" and no unit is
            // added.
            __builder.AddAttribute(8, "style", "width: " + Width);
            __builder.AddContent(9, Text);
            __builder.CloseElement();
            __builder.AddMarkupContent(10, "\r\n    ");
            __builder.OpenElement(11, "span");
            __builder.AddAttribute(12, "class", "oi oi-info");
            __builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ToggleFlyout)));
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(14, "\r\n\r\n");
            __builder.OpenComponent<DevExpress.Blazor.DxFlyout>(15);
            __builder.AddAttribute(16, "PositionTarget", "#" + (positionTagetId));
            __builder.AddAttribute(17, "FitToRestriction", false);
            __builder.AddAttribute(18, "CloseMode", DevExpress.Blazor.FlyoutCloseMode.Close);
            __builder.AddAttribute(19, "HeaderVisible", false);
            __builder.AddAttribute(20, "BodyText", Text);
            __builder.AddAttribute(21, "Width", "max(25vw, 250px)");
            // With this set, clicks on the anchor div do not close the flyout, and the icon's
            // onclick ToggleFlyout decides the state instead.
            __builder.AddAttribute(22, "PreventCloseOnPositionTargetClick", true);
            __builder.AddAttribute(23, "IsOpen", IsOpen);
            // Closing done by the flyout itself (CloseMode.Close) is copied back here, so the next
            // toggle starts from the real state rather than a stale true.
            __builder.AddAttribute(24, "IsOpenChanged", EventCallback.Factory.Create<Boolean>(this, ((__value) => IsOpen = __value)));
            __builder.CloseComponent();
        }

        [Parameter]
        public string Text { get; set; }

        [Parameter]
        public string Width { get; set; }

        bool IsOpen { get; set; }

        /// <summary>
        /// This is read twice per render, once for the div id and once for the selector, so both
        /// reads must give the same string, such as "flyout-target-" followed by the hash code.
        /// </summary>
        string positionTagetId => "flyout-target-" + this.GetHashCode();

        /// <summary>
        /// Mouse-over, mouse-out and the icon click all call this. It flips the value rather than
        /// setting it, so each event reverses whatever state came before.
        /// </summary>
        void ToggleFlyout() => IsOpen = !IsOpen;

    }
}
