/*
 * Checks an access preference through the cached preference repository and, when access is denied,
 * shows an error message before returning false to the caller.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Code.Prefs
{
    public class PrefUIHelperSvc
    {
        private readonly ICachedPrefRepo prefRepo;
        private readonly IMessageSvc msgSvc;

        public PrefUIHelperSvc(ICachedPrefRepo pr, IMessageSvc ms)
        {
            prefRepo = pr;
            msgSvc = ms;
        }

        public async Task<bool> CheckPrefAccess(PrefName pref, string actionText)
        {
            var rsp = await prefRepo.Get(pref);
            var access = rsp.Result.GetAccessPref(pref);
            if (!access)
            {
                // actionText completes the sentence, so "edit alerts" yields "You do not have the
                // privilege to edit alerts".
                msgSvc.ShowError("You do not have the privilege to " + actionText, "Error");
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
