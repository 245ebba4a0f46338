using TorsaNia.Shared.Models;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
///  Presentation model: AddMedModel
/// </summary>
public class AddMedModel : AddMedModelBase
{

}
