/*
 * Carries a nullable task id for the task edit; the setter stays public.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditTaskCommand : CommandBase
{
    public int? TaskId { get; set; }
    public EditTaskCommand(int? taskId)
    {
        TaskId = taskId;
    }

}
