/*
 * Pref definition model; declares nothing beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public class PrefDefModel : PrefDefModelBase
    {
        public PrefDefModel()
        {
        }
    }
}
