// Stand-in for the framework's task tag record (TASK_TAG).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK_TAG", FriendlyName = "Task Tag")]
    public class TaskTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_TAG_ID", Label = "Task Tag ID")] public int? TaskTagId { get; set; }
        [PropertyDescription(FieldName = "REQUIRES_SIGN_OFF", Required = true, Label = "Requires Sign Off")] public bool? RequiresSignOff { get; set; }
        [PropertyDescription(FieldName = "TASK_TYPE", Required = true, Label = "Task Type")] public TaskType? TaskType { get; set; }
        [PropertyDescription(FieldName = "TAG", Required = true, MaxLength = 100, Label = "Tag")] public string Tag { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_CRITICALITY", Label = "Default Criticality")] public TaskCriticality? DefaultCriticality { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_DESCRIPTION", Label = "Default Description")] public string DefaultDescription { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_TYPE", Label = "Sign Off Type")] public SignOffType? SignOffType { get; set; }
        public BindingListCachedDelete<TaskTagDivisionBLL> AllTaskTagDivisions => Children<TaskTagDivisionBLL>("TASK_TAG_ID");
        public BindingListCachedDelete<TaskTagCompletionTagBLL> AllCompletionTaskTags => Children<TaskTagCompletionTagBLL>("TASK_TAG_ID");
    }
}
