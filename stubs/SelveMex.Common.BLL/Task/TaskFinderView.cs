// Stand-in for the framework's task finder view (the TASK_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK_FINDER_VIEW", KeyField = "TASK_ID", FriendlyName = "Task Finder View", DataAudited = false)]
    public class TaskFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_ID", Label = "Task Id")] public int? TaskId { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public TaskStatus? Status { get; set; }
        [PropertyDescription(FieldName = "CRITICALITY", Label = "Criticality")] public TaskCriticality? Criticality { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "DUE_DATE", Label = "Due Date")] public DateTime? DueDate { get; set; }
        [PropertyDescription(FieldName = "TASK_TYPE", Label = "Task Type")] public TaskType? TaskType { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", Label = "Patient")] public string PatientDisplayName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_AKA", Label = "AKA")] public string PatientAka { get; set; }
        [PropertyDescription(FieldName = "IN_PROGRESS_BY_USER_DISPLAY_NAME", Label = "Progress User")] public string InProgressByUserDisplayName { get; set; }
        [PropertyDescription(FieldName = "CREATE_USER_DISPLAY_NAME", Label = "Created By")] public string CreateUserDisplayName { get; set; }
        [PropertyDescription(FieldName = "TASK_TAG", Label = "Task Tag")] public string TaskTag { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED_USERS", Label = "Assigned User(s)")] public string AssignedUsers { get; set; }
        [PropertyDescription(FieldName = "REQUIRES_SIGN_OFF", Label = "Requires Signoff")] public bool? RequiresSignOff { get; set; }
        [PropertyDescription(FieldName = "SYSTEM_GENERATED", Label = "System Generated")] public bool? SystemGenerated { get; set; }
        [PropertyDescription(FieldName = "CREATED_BY_USER_ID", Label = "Created By User Id")] public int? CreatedByUserId { get; set; }
        [PropertyDescription(FieldName = "CAN_DELETE", Label = "Can Delete")] public bool CanDelete { get; set; }
        [PropertyDescription(FieldName = "HAS_FOLLOW_UPS", Label = "Has Follow Ups")] public bool? HasFollowUps { get; set; }
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Label = "Img Type Id")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_DATE", Label = "Signoff Date")] public DateTime? SignOffDate { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_TYPE", Label = "Signoff Type")] public SignOffType? SignOffType { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "CURRENT_USER_CAN_ACCESS", Label = "Patient Restricted")] public bool? CurrentUserCanAccess { get; set; }
        [PropertyDescription(FieldName = "LOG", Label = "Log")] public string Log { get; set; }
    }
}
