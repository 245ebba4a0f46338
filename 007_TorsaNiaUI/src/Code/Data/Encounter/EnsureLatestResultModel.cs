/*
 * Adds nothing to its base; EncounterRepo.EnsureLatestEncounterNote returns it.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class EnsureLatestResultModel : EnsureLatestResultModelBase
{
}
