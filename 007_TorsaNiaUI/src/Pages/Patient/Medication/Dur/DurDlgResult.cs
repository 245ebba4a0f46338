/*
 * Pairs a drug utilization review with an override reason; Acknowledged is true only when that
 * reason has non-whitespace text.
 */
using TorsaNia.UI.Code.Data.Medication.Dur;

namespace TorsaNia.UI.Pages.Patient.Medication.Dur
{
    public class DurDlgResult
    {
        public string OverrideReason { get; set; }
        public DrugUtilizationReviewModel DurReview { get; set; }

        public bool Acknowledged => !string.IsNullOrWhiteSpace(OverrideReason);
    }
}
