#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Plan
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using TorsaNia.UI.Code.Data.Plan;
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
using TorsaNia.UI.Code.BaseComponent;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
using TorsaNia.UI.Code.Data.Lookup;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
using TorsaNia.UI.Code.Dialogs;

#line default
#line hidden
#nullable disable
    public partial class PlanFinderControl : CyvirenComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TorsaNia.UI.Code.Controls.Editors.CyvirenButtonEdit>(0);
            __builder.AddComponentParameter(1, "AllowTextEntry", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                       AllowTextEntry

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(2, "ShowClearButton", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                
                            planId != null

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(3, "OnSearchClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                            OnFinderClick

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(4, "OnClearClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                               Clear

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(5, "ReadOnly", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                     ReadOnly

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(6, "MaxLength", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                                  MaxLength

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(7, "InputCssClass", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                                                       InputCssClass

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(8, "Tooltip", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                                                                                  Tooltip

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(9, "Text", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                                                                                                      planText

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(10, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => planText = __value, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
                                                                                                                                                                                                                                                    planText

#line default
#line hidden
#nullable disable
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 6 "C:\Projects\TorsaNia.UI\Plan\PlanFinderControl.razor"
       
            [Parameter]
            public bool ReadOnly { get; set; }

            [Parameter]
            public int? PlanId
            {
                get;set;
            }

            [Parameter]
            public EventCallback<int?> PlanIdChanged
            {
                get; set;
            }

            [Parameter]
            public string? PlanText
            {
                get;set;
            }

            [Parameter]
            public EventCallback<string?> PlanTextChanged
            {
                get; set;
            }
            private string? planText
            {
                get
                {
                    return PlanText;
                }
                set
                {
                    PlanText = value;
                    PlanTextChanged.InvokeAsync(value);    
                }
            }
            private int? planId
            {
                get
                {
                    return PlanId;
                }
                set
                {
                    PlanId = value;
                    PlanIdChanged.InvokeAsync(value);
                }
            }

            [Parameter]
            public EventCallback<PlanFinderViewModel> PlanSelected
            {
                get; set;
            }

            [Inject]
            private IDialogSvc DlgSvc { get; set; }
            [Inject]
            private IPlanFinderViewRepo PlanViewRepo { get; set; }

            [Inject]
            private ICachedLookupRepo LookupRepo { get; set; }
            
            [Parameter]
            public bool AllowTextEntry
            {
                get; set;
            }
            [Parameter]
            public int? MaxLength
            {
                get; set;
            }

            [Parameter]
            public string? InputCssClass
            {
                get; set;
            }

            [Parameter]
            public string? Tooltip
            {
                get; set;
            }


            [Parameter]
            public PlanFinder.PlanFinderMode? Mode
            {
                get; set;
            }

            protected override void OnAfterRender(bool firstRender)
            {
                if (firstRender && string.IsNullOrEmpty(PlanText))
                {
                    UpdatePlanText(planId);
                }
            }

            public async System.Threading.Tasks.Task OnFinderClick()
            {
                var dictionary = new Dictionary<string, object>();
                dictionary.Add("Mode", Mode);
                var planResult = await DlgSvc.ShowDlg<PlanFinderDlg, PlanFinderViewModel>("Plan Finder", dictionary, ModalDlgSizes.Medium);

                if (planResult != null)
            {
                    planId = planResult.PlanId;
                    planText = planResult.Name;
                    await PlanSelected.InvokeAsync(planResult);
                }
            }   

            private async Task UpdatePlanText(int? id)
{
                Console.WriteLine(id);
                if (id == null)
                {
                    return;
                }
                var listRes = await LookupRepo.FullModel<PlanModel>(id.Value);
                planText = listRes.Result?.Name;
                StateHasChanged();
            }

            public void Clear()
            {
                planText = null;
                planId = null;
                StateHasChanged();
            }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
