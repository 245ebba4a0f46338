/*
 * Alert finder search arguments; adds nothing beyond PatientAlertFinderSearchArgsModelBase.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Patient
{

    public class PatientAlertFinderSearchArgsModel : PatientAlertFinderSearchArgsModelBase
    {
        public PatientAlertFinderSearchArgsModel()
        {
        }
    }
}
