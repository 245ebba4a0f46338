/*
 * Adds nothing to its base; EncounterFinderViewRepo.Get passes it as search arguments.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class EncounterFinderViewSearchArgsModel : EncounterFinderViewSearchArgsModelBase
{
}
