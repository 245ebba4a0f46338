/*
 * Pref update arguments; only an empty constructor over UpdatePrefModelBase.
 */
using Newtonsoft.Json;

namespace TorsaNia.UI.Code.Data.Prefs
{
    public class UpdatePrefModel : UpdatePrefModelBase
    {
        public UpdatePrefModel()
        {
        }
    }
}
