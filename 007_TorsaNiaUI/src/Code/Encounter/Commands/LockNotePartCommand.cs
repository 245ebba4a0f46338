/*
 * Carries a note part id, its associate tag and the prior lock message; all three are publicly
 * settable and marked default!.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class LockNotePartCommand : CommandBase
{
    public string OriginalLockMsg { get; set; } = default!;
    public string PartId { get; set; } = default!;
    public string AssociateTag { get; set; } = default!;
    public LockNotePartCommand()
    {

    }
}
