#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Referral
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using TorsaNia.UI.Code.Data.Encounter;
    using TorsaNia.UI.Code.Data.Referral;
#nullable restore
#line 1 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using TorsaNia.UI.Code.BaseComponent;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using System.ComponentModel.DataAnnotations;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using static TorsaNia.UI.Pages.Referral.ReferralOutboundList;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using TorsaNia.UI.Code.Data.Prefs;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using TorsaNia.UI.Code.Data.User;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
using TorsaNia.UI.Code.Dialogs;

#line default
#line hidden
#nullable disable
    public partial class OutboundReferrals : CyvirenComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "out-refs-grid");
            __builder.AddAttribute(2, "b-vc68kf7t1u");
            __builder.OpenComponent<TorsaNia.UI.Pages.Referral.ReferralOutboundList>(3);
            __builder.AddComponentParameter(4, "PatientId", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
             PatientId

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(5, "Encounter", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                              Encounter

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(6, "Context", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                  Context

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(7, "ReadOnly", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                    ReadOnly

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(8, "CurrUserIsAdmin", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                      currUserIsAdmin

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(9, "SelectedItem", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                          SelectedReferral

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(10, "SelectedItemChanged", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                     SelectedReferralChanged

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(11, "GridPageIndex", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                               ReferralGridPageIndex

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(12, "GridPageIndexChanged", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                 ReferralGridPageIndexChanged

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(13, "AddContactClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                                                     DoNewContact

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(14, "SelectedId", 
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                                                                                   SelectedId

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentReferenceCapture(15, (__value) => {
#nullable restore
#line 2 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                          referralList = (ReferralOutboundList)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
#nullable restore
#line 5 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
 if (canViewContacts && SelectedReferral != null)
{

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
     if (SelectedReferral.ReferralOutboundId != null)
    {

#line default
#line hidden
#nullable disable
            __builder.OpenComponent<TorsaNia.UI.Pages.Referral.ReferralContactList>(16);
            __builder.AddComponentParameter(17, "ReferralOutboundId", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                             SelectedReferral.ReferralOutboundId.Value

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(18, "ShowActions", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                     ShowActions

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(19, "ReadOnly", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                 ReadOnly

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(20, "CurrUserIsAdmin", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                           currUserIsAdmin

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(21, "SelectedItem", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                               SelectedContact

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(22, "SelectedItemChanged", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                      SelectedContactChanged

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(23, "GridPageIndex", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                              ContactGridPageIndex

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(24, "GridPageIndexChanged", 
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                                              ContactGridPageIndexChanged

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentReferenceCapture(25, (__value) => {
#nullable restore
#line 9 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
                                                                                                                                                                                                          contactList = (ReferralContactList)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
#nullable restore
#line 10 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
    }

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
}

#line default
#line hidden
#nullable disable
            __builder.CloseElement();
        }
        #pragma warning restore 1998
#nullable restore
#line 31 "C:\Projects\TorsaNia.UI\Referral\OutboundReferrals.razor"
       
    [Parameter, Required]
    public int PatientId { get; set; }
    [Parameter]
    public int? SelectedId { get; set; }

    [Parameter]
    public EncounterModel? Encounter { get; set; }

    [Parameter]
    public bool ShowActions { get; set; }

    [Parameter]
    public ReferralOutboundListContext Context { get; set; }
    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public ReferralOutboundViewModel? SelectedReferral { get; set; }
    [Parameter]
    public EventCallback<ReferralOutboundViewModel> SelectedReferralChanged { get; set; }

    [Parameter]
    public int ReferralGridPageIndex { get; set; }
    [Parameter]
    public EventCallback<int> ReferralGridPageIndexChanged { get; set; }

    [Parameter]
    public ReferralContactModel? SelectedContact { get; set; }

    [Parameter]
    public EventCallback<ReferralContactModel> SelectedContactChanged { get; set; }

    [Parameter]
    public int ContactGridPageIndex { get; set; }

    [Parameter]
    public EventCallback<int> ContactGridPageIndexChanged { get; set; }



    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private ICurrentUserRepo CurrUserRepo { get; set; }
    [Inject]
    private IDialogSvc DlgSvc { get; set; }
    protected bool Loading { get; set; } = true;

    private bool currUserIsAdmin;


    private bool canViewContacts;
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var outboundPrefs = await ((IPrefRepo)PrefRepo).Get(Code.Data.Prefs.PrefName.ReferralContactView, null);
            canViewContacts = outboundPrefs.Result.GetBoolPref(Code.Data.Prefs.PrefName.ReferralContactView);
            var currUser = await CurrUserRepo.GetFullModel();
            currUserIsAdmin = currUser.Result.IsAdministrator ?? false;
        });
    }

    private ReferralOutboundList referralList;

    private ReferralContactList contactList;

    public async System.Threading.Tasks.Task DoNewContact(int refOutId)
    {
        var dictionary = new Dictionary<string, object>()
        {
            { "ReferralOutboundId", refOutId }
        };

        var result = await DlgSvc.ShowDlg<ReferralContactEditDlg, ReferralContactModel>("Referral Contact Editor", dictionary, ModalDlgSizes.Medium);
        if (result == null)
        {
            return;
        }
        StateHasChanged();
        await contactList.ClearSelectionAndSetSelectedId(result.ReferralContactId.Value);
        await contactList.LoadData();
    }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
