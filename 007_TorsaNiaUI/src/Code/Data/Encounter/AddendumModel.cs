/*
 * Adds nothing to its base; EncounterRepo.Addend posts it to the Addend path.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public sealed class AddendumModel : AddendumModelBase
{
}
