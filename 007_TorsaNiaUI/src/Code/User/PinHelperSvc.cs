/*
 * Decides whether the current user can authenticate with a PIN, and drives the PIN setup dialog.
 * PIN use requires both the UsePinAuthentication preference, which is read on every call, and a
 * registered PIN. Registration is fetched once and then cached in isPinRegistered for the life of
 * this instance. UpdatePin sets that cache to true after a successful dialog and raises
 * PinUpdated.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.User;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.User;

public class PinHelperSvc : IPinHelperSvc
{
    private ICurrentUserRepo currentUserRepo;    
    private ICachedPrefRepo prefRepo;
    private IDialogSvc dialogSvc;
    /// <summary>
    /// Stays null until the first lookup; after that, registration is never fetched from the repo
    /// again.
    /// </summary>
    private bool? isPinRegistered;

    public PinHelperSvc(ICurrentUserRepo currentUserRepo, ICachedPrefRepo prefRepo, IDialogSvc dlgSvc)
    {
        this.currentUserRepo = currentUserRepo;
        this.prefRepo = prefRepo;
        this.dialogSvc = dlgSvc;
    }

    async Task<bool> IsPinRegistered()
    {
        if (isPinRegistered != null)
        {
            return isPinRegistered.Value;
        }

        var am = await currentUserRepo.IsPinRegistered();
        // Result.Value must be non-null here, or this line throws.
        isPinRegistered = am.Result.Value;
        return isPinRegistered.Value;        
    }

    async Task<bool> IsPinAuthenticationEnabled()
    {
        var pref = await prefRepo.Get(PrefName.UsePinAuthentication);
        // A missing preference counts as false, which disables PIN use.
        var usePinAuthentication = pref.Result?.GetBoolPref(PrefName.UsePinAuthentication) ?? false;

        return usePinAuthentication;
    }

    public async Task<bool> CanUsePin()
    {
        var isEnabled = await IsPinAuthenticationEnabled();
        // Registration is looked up only when the preference is on.
        if (isEnabled)
        {
            isEnabled = await IsPinRegistered();
        }
        return isEnabled;
    }

    public async Task<string> GetCredentialLabel()
    {
        return await CanUsePin() ? "PIN" : "Password";
    }

    public async Task<bool> ShowPinSetup()
    {
        // Setup is offered only when no PIN is registered and the preference is on.
        var pinSetupRequired = !await IsPinRegistered();
        if (pinSetupRequired)
        {
            pinSetupRequired = await IsPinAuthenticationEnabled();
        }
        return pinSetupRequired;
    }

    public async Task<bool> UpdatePin()
    {
        var title = await IsPinRegistered() ? "Update PIN" : "Set Up PIN";
        var success = await dialogSvc.ShowDlg<UpdatePinControl, bool>(title, null, ModalDlgSizes.Small);
        if (success)
        {
            isPinRegistered = true;
            PinUpdated?.Invoke();
        }

        return success;
    }

    public event Action PinUpdated;
}
