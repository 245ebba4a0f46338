/*
 * Hosts the user account list and opens the EPCS authorize or deauthorize dialog for the selected
 * user. The AuthorizeEPCS preference is loaded once at startup; the action is enabled only for a
 * selected provider when that preference grants access. After the dialog closes, the list is
 * searched again and the same user is reselected.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.User;

namespace TorsaNia.UI.Pages.Admin.Accounts;

public partial class UserAccountMaint : PhsComponentBase
{
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    
    [Inject]
    private IDravivelUserRepo UserRepo { get; set; }
    
    [Inject]
    private IDialogSvc DialogSvc { get; set; }
    
    private UserAccountList userAccountListRef;
    private PrefDictionary prefs = new();
    private DravivelUserModel selectedUser;
    
    /// <summary>
    /// This is false when nothing is selected, the user is not a provider, or the preference is
    /// absent. If loading fails, prefs stays the empty default.
    /// </summary>
    private bool EnableEPSCAuth => selectedUser?.IsProvider == true &&  prefs.GetAccessPref(PrefName.AuthorizeEPCS);
    
    protected override async Task OnInitializedAsync()
    {
        var prefResult = await ((IPrefRepo)PrefRepo).GetMany(PrefName.AuthorizeEPCS);

        if (prefResult.Success) prefs = prefResult.Result;
    }
    
    private async Task DoEPCSAuth(ToolbarItemClickEventArgs arg)
    {
        // A null EpcsAuthorized counts as not authorized, which gives the title "Authorize EPCS"
        // and IsAuthorize true, so the title and the mode agree.
        var title = selectedUser.EpcsAuthorized.GetValueOrDefault() ? "Deauthorize EPCS" : "Authorize EPCS";
        var userId = selectedUser.DravivelUserId.Value;

        var parms = new Dictionary<string, object>
        {
            { nameof(EPCSAuthDlg.TargetUserId), userId},
            { nameof(EPCSAuthDlg.IsAuthorize), selectedUser?.EpcsAuthorized != true}
        };
        
        // This awaits until the dialog closes, so the refresh below sees any change it made.
        await DialogSvc.ShowDlg<EPCSAuthDlg>(title, parms, ModalDlgSizes.Large);
        await userAccountListRef.DoSearch();
        // The search reloads the rows, so the edited user is selected again by id.
        userAccountListRef.SetSelectionByUserId(userId);
    }
    
    private async Task UserSelected(DravivelUserViewModel userView)
    {
        // The full model is fetched from the repo on each selection, and a null view clears the
        // selection.
        selectedUser = userView == null ? null : (await UserRepo.Get(userView.DravivelUserId)).Result;
    }
}
