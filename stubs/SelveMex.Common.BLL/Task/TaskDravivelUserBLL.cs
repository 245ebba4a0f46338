// Stand-in for the framework's task dravivel user record (TASK_DRAVIVEL_USER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK_DRAVIVEL_USER", FriendlyName = "Task Dravivel User")]
    public class TaskDravivelUserBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_DRAVIVEL_USER_ID", Label = "Task Dravivel User ID")] public int? TaskDravivelUserId { get; set; }
        [PropertyDescription(FieldName = "TASK_ID", Required = true, Label = "Task ID")] public int? TaskId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true, Label = "User ID")] public int? DravivelUserId { get; set; }
    }
}
