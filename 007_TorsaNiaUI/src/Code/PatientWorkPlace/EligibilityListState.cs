/*
 * Extends the patient list state for eligibility items with an integer tab index and a separately
 * held selected inactive item.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class EligibilityListState : PatientWPListStateBase<PatientEligibilityViewModel>
    {
        // Properties

        public int ActiveTab { get; set; }

        public PatientEligibilityViewModel SelectedInactiveItem { get; set; }
    }
}
