/*
 * Holds the patient finder's current search arguments; Reset clears them to null.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace {
    public class PatientFinderStateSvc {

        public PatientFinderSearchArgsModel CurrentSearchArgs { get; set; }

        public void Reset() {
            CurrentSearchArgs = null;
        }

    }
}
