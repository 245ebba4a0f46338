namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: DeleteMedModel
/// </summary>
public class DeleteMedModel : DeleteMedModelBase
{
    
}
