
namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
///  Presentation model: LocalInventoryMedCodeSearchArgs
/// </summary>
public class LocalInventoryMedCodeSearchArgs : LocalInventoryMedCodeSearchArgsModelBase
{

}
