/*
 * Lists a patient's plans inside a SelectChrome frame and hands the plan the user picks to that
 * frame. The PatientPlanList child receives PatientId and a PlanSelected callback, which routes
 * each picked plan through SelectAndClose to the frame's Select method.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Plan
{
    public class PatientPlanListDlg : DialogComponentBase
    {
        [Parameter]
        public int? PatientId { get; set; }

        private SelectChrome dlgRef;

        /// <summary>
        /// dlgRef stays null until the first render captures it, so a pick arriving before then is
        /// dropped by the null-conditional call.
        /// </summary>
        private void SelectAndClose(PatientPlanViewModel mod) => dlgRef?.Select(mod);

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<SelectChrome>(0);
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<PatientPlanList>(2);
                __builder2.AddComponentParameter(3, "PatientId", (int?)PatientId);
                __builder2.AddComponentParameter(4, "PlanSelected", (Microsoft.AspNetCore.Components.EventCallback<PatientPlanViewModel>)(EventCallback.Factory.Create<PatientPlanViewModel>((object)this, (System.Action<PatientPlanViewModel>)(mod => SelectAndClose(mod)))));
                __builder2.CloseComponent();
            }
            ));
            // Stores the rendered SelectChrome instance in dlgRef, the reference SelectAndClose
            // depends on.
            __builder.AddComponentReferenceCapture(5, (__value) => {
                dlgRef = (TorsaNia.UI.Shared.Dialogs.SelectChrome)__value;
            }
            );
            __builder.CloseComponent();
        }
    }
}
