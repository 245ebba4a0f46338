namespace TorsaNia.UI.Code.Data.Medication.Dur;

/// <summary>
/// Holds a single Drug Utilization Review result.
/// </summary>
public class DURResultModel : DURResultModelBase
{
}
