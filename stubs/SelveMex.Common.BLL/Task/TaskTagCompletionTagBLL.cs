// Stand-in for the framework's task tag completion tag record (TASK_TAG_COMPLETION_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK_TAG_COMPLETION_TAG", FriendlyName = "Task Tag Completion Tag")]
    public class TaskTagCompletionTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_TAG_COMPLETION_TAG_ID", Label = "Task Tag Completion Tag ID")] public int? TaskTagCompletionTagId { get; set; }
        [PropertyDescription(FieldName = "TASK_TAG_ID", Required = true, Label = "Task Tag ID")] public int? TaskTagId { get; set; }
        [PropertyDescription(FieldName = "SPAWNED_TASK_TAG_ID", Required = true, Label = "Tag")] public int? SpawnedTaskTagId { get; set; }
        [PropertyDescription(FieldName = "REQUIRED", Required = true, Label = "Required")] public bool? Required { get; set; }
    }
}
