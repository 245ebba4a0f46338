/*
 * Renders one tree row: an icon span, a description coloured by TextColor, the code with itself as
 * hover title, and a dropdown button holding caller-supplied ContextMenuItems. ComputedEnabled
 * decides the button's enabled state, taking the explicit Enabled parameter if set, otherwise
 * whether the cascaded encounter is neither locked nor finalized. Addendum mode on the encounter
 * service enables the button regardless.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Encounter;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class ServicesOrdersTreeItemUIBase : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "row-container");
            __builder.AddAttribute(2, "b-wybisgek0v");
            __builder.OpenElement(3, "span");
            __builder.AddAttribute(4, "class", IconCssClass);
            __builder.AddAttribute(5, "b-wybisgek0v");
            __builder.CloseElement();
            __builder.AddMarkupContent(6, "\r\n    ");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "description");
            // With a null TextColor the style becomes "color: " with no value.
            __builder.AddAttribute(9, "style", "color: " + TextColor);
            __builder.AddAttribute(10, "b-wybisgek0v");
            __builder.AddContent(11, Description);
            __builder.CloseElement();
            __builder.AddMarkupContent(12, "\r\n    ");
            __builder.OpenElement(13, "div");
            __builder.AddAttribute(14, "class", "text-elide");
            // The title repeats Code so the full code is readable on hover even if the visible
            // text is cut short.
            __builder.AddAttribute(15, "title", this.Code);
            __builder.AddAttribute(16, "b-wybisgek0v");
            __builder.AddContent(17, this.Code);
            __builder.CloseElement();
            __builder.AddMarkupContent(18, "\r\n    ");
            __builder.OpenElement(19, "div");
            // Stopping propagation and preventing the default keep a click on the menu button from
            // also reaching the row's own click handling.
            Microsoft.AspNetCore.Components.Web.WebRenderTreeBuilderExtensions.AddEventStopPropagationAttribute(__builder, 20, "onclick", true);
            Microsoft.AspNetCore.Components.Web.WebRenderTreeBuilderExtensions.AddEventPreventDefaultAttribute(__builder, 21, "onclick", true);
            // The hidden attribute only hides the menu; the button and its items are still
            // rendered.
            __builder.AddAttribute(22, "hidden", HideMenu);
            __builder.AddAttribute(23, "style", "width:2em");
            __builder.AddAttribute(24, "b-wybisgek0v");
            __builder.OpenComponent<global::TorsaNia.UI.Code.Controls.PhsDropDownButton>(25);
            __builder.AddComponentParameter(26, "UseIconButton", true);
            __builder.AddComponentParameter(27, "IconCss", "oi oi-ellipses rotate-90");
            // Addendum mode enables the button even when ComputedEnabled is false, for example on
            // a finalized encounter.
            __builder.AddComponentParameter(28, "Enabled", ComputedEnabled || EncounterSvc.AddendumMode);
            __builder.AddAttribute(29, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(30, ContextMenuItems);
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
        }

        [CascadingParameter] private IEncounterSvc EncounterSvc { get; set; }
        
        [Parameter]
        public RenderFragment ContextMenuItems { get; set; }

        [Parameter]
        public string Description { get; set; }

        [Parameter]
        public string Code { get; set; }

        [Parameter]
        public string IconCssClass { get; set; }

        [Parameter]
        public string TextColor { get; set; }

        [Parameter]
        public bool HideMenu { get; set; }

        [Parameter]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Example: Enabled null and IsLockedOrFinalized true gives false. With no encounter or no
        /// service, the null comparison "!= true" gives true, so the button is enabled.
        /// </summary>
        private bool ComputedEnabled
        {
            get
            {
                if (Enabled.HasValue)
                {
                    return this.Enabled.Value;
                }

                return EncounterSvc?.Encounter?.IsLockedOrFinalized != true;
            }
        }
    }
}
