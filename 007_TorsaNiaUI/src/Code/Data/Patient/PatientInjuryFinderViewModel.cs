/*
 * Injury finder row with a key combining the event and injury ids.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientInjuryFinderViewModel : PatientInjuryFinderViewModelBase
    {
        public string UniqueKey
        {
            get
            {
                // A missing injury id becomes 0: event 12 alone gives "12_0", and with injury 7 it
                // gives "12_7".
                return $"{PatientInjuryEventId}_{PatientInjuryId ?? 0}";
            }
        }
    }
}
