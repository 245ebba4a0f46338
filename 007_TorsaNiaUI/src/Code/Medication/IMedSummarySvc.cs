/*
 * Declares summary checks for medications, which return MedSummarySvc's nested CheckSummaryResult
 * type. One overload takes a new-med model, and the other takes an existing medication together
 * with a credential string.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Medication;

public interface IMedSummarySvc
{
    Task<MedSummarySvc.CheckSummaryResult> CheckSummary(AddMedModel model);
    Task<MedSummarySvc.CheckSummaryResult> CheckSummary(MedicationModel medModel, string credential);
}
