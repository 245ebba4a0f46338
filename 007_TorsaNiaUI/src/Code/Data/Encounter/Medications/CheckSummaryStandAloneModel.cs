namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: CheckSummaryStandAloneModel
/// </summary>
public sealed class CheckSummaryStandAloneModel : CheckSummaryStandAloneModelBase
{
}
