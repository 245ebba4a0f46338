namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: LotCheckerResultModel
/// </summary>
public class LotCheckerResultModel : LotCheckerResultModelBase
{
}
