using TorsaNia.UI.Code.Extensions;
using TorsaNia.Shared.Models.MedCodes;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
///  Presentation model: LocalInventoryMedCodeSearchArgs
/// </summary>
public class LocalInventoryMedCodeSearchArgs : LocalInventoryMedCodeSearchArgsModelBase
{

}
