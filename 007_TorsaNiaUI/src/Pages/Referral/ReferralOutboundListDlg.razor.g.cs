#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Referral
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Data.Referral;
    public partial class ReferralOutboundListDlg : DialogComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TorsaNia.UI.Shared.Dialogs.OkCancelChrome>(0);
            __builder.AddComponentParameter(1, "EnableOkButton", selectedItem != null);
            __builder.AddComponentParameter(2, "ConfirmCancel", false);
            __builder.AddComponentParameter(3, "OkClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, OkClicked));
            __builder.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenElement(5, "div");
                __builder2.AddAttribute(6, "class", "fit-content");
                __builder2.OpenComponent<TorsaNia.UI.Pages.Referral.ReferralOutboundList>(7);
                __builder2.AddComponentParameter(8, "PatientId", PatientId);
                __builder2.AddComponentParameter(9, "Context", ReferralOutboundList.ReferralOutboundListContext.SingleSelect);
                __builder2.AddComponentParameter(10, "SelectedItem", selectedItem);
                __builder2.AddComponentParameter(11, "SelectedItemChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedItem = __value, selectedItem));
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }
            ));
            __builder.AddComponentReferenceCapture(12, (__value) => {
                dlgRef = (TorsaNia.UI.Shared.Dialogs.OkCancelChrome)__value;
            }
            );
            __builder.CloseComponent();
        }
        #pragma warning restore 1998

    [Parameter]
    public int PatientId { get; set; }

    private TorsaNia.UI.Shared.Dialogs.OkCancelChrome dlgRef;

    private ReferralOutboundViewModel selectedItem;

    private async Task OkClicked()
    {
        await dlgRef.Select(selectedItem);
    }
    }
}
#pragma warning restore 1591
