/*
 * Extends the patient list state for lab finder rows with one selected LabResultModel held
 * alongside.
 */
using TorsaNia.UI.Code.Data.Encounter.Labs;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class LabListState : PatientWPListStateBase<LabFinderViewModel>
    {
        // Properites

        public LabResultModel SelectedLabResult { get; set; }
    }
}
