/*
 * Adds nothing to its base; it is the PUT body for EncounterRepo.UpdateChartNoteNote.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class UpdateChartNoteNoteModel : UpdateChartNoteNoteModelBase
{
}
