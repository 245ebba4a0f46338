using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Json;

namespace TorsaNia.UI.Code.Data.Medication.Dur;

/// <summary>
/// The model for the DRKC Drug Utilization Review object.  Used when requesting a DUR, and for returning the results.
/// </summary>
public class DrugUtilizationReviewModel: DrugUtilizationReviewModelBase
{
}
