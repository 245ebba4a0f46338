/*
 * Adds nothing to its base; EncounterRepo.AddendChartNoteNote sends it as a PUT body.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class AddendChartNoteNoteModel : AddendChartNoteNoteModelBase
{
}
