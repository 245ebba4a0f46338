namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: LocalInventoryMedCodeModel
/// </summary>
public class LocalInventoryMedCodeModel : LocalInventoryMedCodeModelBase
{

}
