/*
 * Adds nothing to its base; it is the PUT body for EncounterRepo.LockEncounter.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class LockEncounterModel : LockEncounterModelBase
{
}
