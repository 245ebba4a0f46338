namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: CheckSummaryResponseModel
/// </summary>
public sealed class CheckSummaryResponseModel : CheckSummaryResponseModelBase
{
}
