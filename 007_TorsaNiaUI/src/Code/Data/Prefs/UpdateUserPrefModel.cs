/*
 * User pref update arguments, filled in by UserPrefUpdateRepo with a name and a value.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public class UpdateUserPrefModel : UpdateUserPrefModelBase
    {
        public UpdateUserPrefModel()
        {
        }
    }
}
