/*
 * Carries an optional task id, given to the constructor but still publicly settable afterwards.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class SignOffEncounterCommand : CommandBase
{
    public int? TaskId { get; set; }
    public SignOffEncounterCommand(int? taskId)
    {
        TaskId = taskId;
    }
}
