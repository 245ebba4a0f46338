/*
 * Pref fetch arguments; adds nothing to FetchPrefModelBase.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public class FetchPrefModel : FetchPrefModelBase
    {
        public FetchPrefModel()
        {
        }
    }
}
