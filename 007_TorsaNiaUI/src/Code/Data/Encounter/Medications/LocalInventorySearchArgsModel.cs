namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
///  Presentation model: LocalInventorySearchArgsModel
/// </summary>
public class LocalInventorySearchArgsModel : LocalInventorySearchArgsModelBase
{

}
