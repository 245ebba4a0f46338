/*
 * Renders a configurable form for extra patient demographics from the LayoutForm definition. Each
 * container in LayoutForm.LayoutContainers becomes a DevExpress form layout group, and each of its
 * children is rendered by AdditionalDemographicsItem. Every item gets the same AddlDemoModel
 * instance and this component's AddlDemoModelChanged callback, so an edit in any item reaches the
 * parent through that single callback. Containers flagged DisplayAsGroup get a captioned group.
 * The others get a borderless group with an empty header.
 */
namespace TorsaNia.UI.Pages.Patient.Demographics
{
    using global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
    using global::Microsoft.AspNetCore.Components.Forms;
    using global::Microsoft.AspNetCore.Components.Rendering;
    using global::Microsoft.AspNetCore.Components.Web;
#nullable enable
    public class AdditionalDemographics : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
        // While LayoutForm is null nothing is rendered, not even an empty DxFormLayout, so the
        // form appears only once the parent supplies a definition.
        if (LayoutForm != null) {
            __builder.OpenComponent<global::DevExpress.Blazor.DxFormLayout>(0);
            // The integer first arguments are Blazor sequence numbers; each must stay fixed for
            // its call site so the renderer can diff the loop output between renders.
            __builder.AddAttribute(1, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                foreach (var container in LayoutForm.LayoutContainers)
                {
            // A container is rendered in one of two styles. DisplayAsGroup shows its Caption and
            // puts its items in ChildContent; otherwise there is no caption, a no-border CSS
            // class, and the items go in Items.
            if (container.DisplayAsGroup) {
                __builder2.OpenComponent<global::DevExpress.Blazor.DxFormLayoutGroup>(2);
                __builder2.AddComponentParameter(3, "Caption", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(container.Caption
    ));
                __builder2.AddComponentParameter(4, "ColSpanXL", container.ColSpanXL
    );
                // Visible follows container.Display, so a hidden container is still built with its
                // items and the group itself hides it.
                __builder2.AddComponentParameter(5, "Visible", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(container.Display
    ));
                // BeginRow true makes this group start a new row instead of flowing beside the
                // previous group.
                __builder2.AddComponentParameter(6, "BeginRow", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(container.BeginRow
    ));
                __builder2.AddAttribute(7, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                foreach (var layoutItem in container.Children) {
                    __builder3.OpenComponent<global::TorsaNia.UI.Pages.Patient.Demographics.AdditionalDemographicsItem>(8);
                    __builder3.AddComponentParameter(9, "LayoutItem", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.LayoutItemBase>(layoutItem
    ));
                    __builder3.AddComponentParameter(10, "AddlDemoModel", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>(AddlDemoModel
    ));
                    // Passes this component's AddlDemoModelChanged straight through to each item,
                    // so the parent receives the model whenever any item reports a change.
                    __builder3.AddComponentParameter(11, "AddlDemoModelChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>(this, AddlDemoModelChanged)
    ));
                    __builder3.CloseComponent();
                }
                }));
                __builder2.CloseComponent();
            }
            else {
                __builder2.OpenComponent<global::DevExpress.Blazor.DxFormLayoutGroup>(12);
                __builder2.AddComponentParameter(13, "ColSpanXL", container.ColSpanXL
    );
                // The borderless class is applied only in this non-group path, together with the
                // empty header below, so the container shows just its items.
                __builder2.AddComponentParameter(14, "CssClass", "phs-layout-no-border");
                __builder2.AddComponentParameter(15, "Visible", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(container.Display
    ));
                __builder2.AddComponentParameter(16, "BeginRow", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(container.BeginRow
    ));
                // The header template renders nothing, which replaces the group's default header
                // with an empty one.
                __builder2.AddAttribute(17, "HeaderTemplate", (global::Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.IFormLayoutGroupInfo>)((context) => (__builder3) => {
            }
    ));
                // The items are supplied through Items here, whereas the captioned path above uses
                // ChildContent; both loops otherwise pass the same three parameters.
                __builder2.AddAttribute(18, "Items", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                foreach (var layoutItem in container.Children) {
                    __builder3.OpenComponent<global::TorsaNia.UI.Pages.Patient.Demographics.AdditionalDemographicsItem>(19);
                    __builder3.AddComponentParameter(20, "LayoutItem", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.LayoutItemBase>(layoutItem
    ));
                    __builder3.AddComponentParameter(21, "AddlDemoModel", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>(AddlDemoModel
    ));
                    __builder3.AddComponentParameter(22, "AddlDemoModelChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel>(this, AddlDemoModelChanged)
    ));
                    __builder3.CloseComponent();
                }
                }));
                __builder2.CloseComponent();
            }
                }
            }));
            __builder.CloseComponent();
        }
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public int? PatientId { get; set; }
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public AddDemoForm? LayoutForm { get; set; }
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public global::Microsoft.AspNetCore.Components.EventCallback<global::TorsaNia.UI.Code.Data.Patient.AdditionalDemographics.PatientAddlDemoModel> AddlDemoModelChanged { get; set; }
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public bool AllowConfig { get; set; }
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public PatientAddlDemoModel AddlDemoModel { get; set; } = new PatientAddlDemoModel();
    }
}
