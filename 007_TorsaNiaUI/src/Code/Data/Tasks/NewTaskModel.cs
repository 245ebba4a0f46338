/*
 * New-task model that can be filled from an existing TaskModel either at construction or later
 * through CopyFrom; both run the same field copies in the same order.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data.Tasks;

public sealed class NewTaskModel : NewTaskModelBase
{
    public NewTaskModel()
    {
    }

    /// <summary>
    /// Every assignee must have a DravivelUserId, because .Value throws InvalidOperationException
    /// if one is null.
    /// </summary>
    public NewTaskModel(TaskModel from)
    {
        this.PatientId = from.PatientId;
        Description = from.Description;
        Criticality = from.Criticality;
        DueDate = from.DueDate;
        LogComment = from.LogComment;
        RequiresSignOff = from.RequiresSignOff;
        SignOffType = from.SignOffType;
        SystemGenerated = from.SystemGenerated;
        // Flattens assignees to their user ids, e.g. assignees with ids 3 and 8 give [3, 8];
        // ToList builds a new list, so later edits to from.TaskAssignees don't reach it.
        TaskAssignees = from.TaskAssignees.Select(x => x.DravivelUserId!.Value).ToList();
        TaskTagId = from.TaskTagId;
        TaskType = from.TaskType;
    }

    /// <summary>
    /// Overwrites the listed fields in place on an existing instance under the same assignee rule
    /// as the constructor; fields it doesn't set keep their current values.
    /// </summary>
    public void CopyFrom(TaskModel from)
    {
        this.PatientId = from.PatientId;
        Description = from.Description;
        Criticality = from.Criticality;
        DueDate = from.DueDate;
        LogComment = from.LogComment;
        RequiresSignOff = from.RequiresSignOff;
        SignOffType = from.SignOffType;
        SystemGenerated = from.SystemGenerated;
        // A null DravivelUserId throws here too, and by then the fields assigned above are already
        // overwritten.
        TaskAssignees = from.TaskAssignees.Select(x => x.DravivelUserId!.Value).ToList();
        TaskTagId = from.TaskTagId;
        TaskType = from.TaskType;
    }
}
