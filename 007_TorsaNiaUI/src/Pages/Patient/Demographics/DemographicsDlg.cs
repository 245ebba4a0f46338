/*
 * Shows the patient Demographics component inside the shared dialog chrome. It passes this
 * dialog's PatientId parameter straight through as that component's PatientId. The dialog keeps no
 * state of its own, so whatever opens it must set PatientId.
 */
using TorsaNia.UI.Code.BaseComponent;

#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Patient.Demographics {
    public class DemographicsDlg : DialogComponentBase {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TorsaNia.UI.Shared.Dialogs.DialogChrome>(0);
            __builder.AddAttribute(1, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<TorsaNia.UI.Pages.Patient.Demographics.Demographics>(2);
                __builder2.AddComponentParameter(3, "PatientId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(
#nullable restore
#line (2,50)-(2,59) 3 "C:\A2K\67\TorsaNia.UI\Pages\Patient\Demographics\DemographicsDlg.cs"
PatientId

#line default
#line hidden
#nullable disable
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
        /// <summary>
        /// A plain int, so if the parameter is never set, Demographics receives 0.
        /// </summary>
        [Microsoft.AspNetCore.Components.Parameter]

        public int PatientId { get; set; }
    }
}
#pragma warning restore 1591
