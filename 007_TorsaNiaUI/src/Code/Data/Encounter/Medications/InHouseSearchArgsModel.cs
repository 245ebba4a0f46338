namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: InHouseSearchArgsModel
/// </summary>
public class InHouseSearchArgsModel : InHouseSearchArgsModelBase
{

}
