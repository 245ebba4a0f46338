/*
 * Adds nothing to its base; EncounterRepo.LockChartNoteNote sends it as a PUT body.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public sealed class LockChartNoteNoteModel : LockChartNoteNoteModelBase
{
}
