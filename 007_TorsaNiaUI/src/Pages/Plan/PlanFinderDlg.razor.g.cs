#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Plan
{
    #line hidden
    using System.Linq;
    using Microsoft.AspNetCore.Components;
    using TorsaNia.UI.Code.Data.Plan;
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
using TorsaNia.UI.Code.BaseComponent;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
using static TorsaNia.UI.Pages.Plan.PlanFinder;

#line default
#line hidden
#nullable disable
    public partial class PlanFinderDlg : DialogComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TorsaNia.UI.Shared.Dialogs.OkCancelChrome>(0);
            __builder.AddComponentParameter(1, "OkClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, 
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
         () => SelectAndClose(plan)

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(2, "EnableOkButton", 
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
                                                                               plan != null

#line default
#line hidden
#nullable disable
            );
            __builder.AddAttribute(3, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<TorsaNia.UI.Pages.Plan.PlanFinder>(4);
                __builder2.AddComponentParameter(5, "PlanSelected", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TorsaNia.UI.Code.Data.Plan.PlanFinderViewModel>(this, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
                                             SelectAndClose 

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(6, "Mode", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
                                                                    Mode

#line default
#line hidden
#nullable disable
                );
                __builder2.AddComponentParameter(7, "SelectedPlan", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
                                                                                               plan

#line default
#line hidden
#nullable disable
                );
                __builder2.AddComponentParameter(8, "SelectedPlanChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => plan = __value, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
                                                                                                                                                              plan

#line default
#line hidden
#nullable disable
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.AddComponentReferenceCapture(9, (__value) => {
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
               dlgRef = (TorsaNia.UI.Shared.Dialogs.OkCancelChrome)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 6 "C:\Projects\TorsaNia.UI\Plan\PlanFinderDlg.razor"
       

    [Parameter]
    public PlanFinder.PlanFinderMode? Mode { get; set; } = PlanFinder.PlanFinderMode.NonEligibilityAssocation;

    private TorsaNia.UI.Shared.Dialogs.OkCancelChrome dlgRef;

    private PlanFinderViewModel plan;

    private void SelectAndClose(PlanFinderViewModel mod)
{
        dlgRef?.Select(mod);
    }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
