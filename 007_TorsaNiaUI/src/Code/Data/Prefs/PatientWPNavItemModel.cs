/*
 * Nav item model; all members come from PatientWPNavItemModelBase.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public class PatientWPNavItemModel : PatientWPNavItemModelBase
    {
        public PatientWPNavItemModel()
        {
        }
    }
}
