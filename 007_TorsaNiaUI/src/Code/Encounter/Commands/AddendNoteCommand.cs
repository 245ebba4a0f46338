/*
 * Command carrying four settable, nullable strings describing an addended note and its placement.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AddendNoteCommand : CommandBase
{
    public string? OriginalNote { get; set; }
    public string? AssociateTag { get; set; }
    public string? AddendedNote { get; set; }
    public string? NotePartId { get; set; }
}
