// Stand-in for the framework's task record (TASK).
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK", FriendlyName = "Task")]
    public partial class TaskBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_ID", Label = "Task ID")] public int? TaskId { get; set; }
        [PropertyDescription(FieldName = "TASK_TAG_ID", Label = "Tag")] public int? TaskTagId { get; set; }
        [PropertyDescription(FieldName = "STATUS", Required = true, Label = "Status")] public TaskStatus? Status { get; set; }
        [PropertyDescription(FieldName = "TASK_TYPE", Required = true, Label = "Type")] public TaskType? TaskType { get; set; }
        [PropertyDescription(FieldName = "REQUIRES_SIGN_OFF", Required = true, Label = "Requires Signoff")] public bool? RequiresSignOff { get; set; }
        [PropertyDescription(FieldName = "LOG", Label = "Task Log")] public string Log { get; set; }
        [PropertyDescription(FieldName = "LOG_COMMENT", Label = "Note")] public string LogComment { get; set; }
        [PropertyDescription(FieldName = "FINALIZE", Label = "Finalize")] public bool? Finalize { get; set; }
        [PropertyDescription(FieldName = "PARENT_TASK_ID", Label = "Parent Task ID")] public int? ParentTaskId { get; set; }
        [PropertyDescription(FieldName = "CRITICALITY", Label = "Criticality")] public TaskCriticality? Criticality { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "DUE_DATE", Label = "Due By")] public DateTime? DueDate { get; set; }
        [PropertyDescription(FieldName = "CREATED_BY_USER_ID", Required = true, Label = "Created By")] public int? CreatedByUserId { get; set; }
        [PropertyDescription(FieldName = "IN_PROGRESS_BY_USER_ID", Label = "In Progress By")] public int? InProgressByUserId { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_DATE", Label = "Completed Date")] public DateTime? CompletedDate { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_BY_USER_ID", Label = "Completed By")] public int? CompletedByUserId { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_TYPE", Label = "Sign Off Type")] public SignOffType? SignOffType { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_USER_ID", Label = "Sign Off By")] public int? SignOffUserId { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_DATE", Label = "Sign Off Date")] public DateTime? SignOffDate { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_FINALIZED", Label = "Encounter Finalized")] public bool? EncounterFinalized { get; set; }
        [PropertyDescription(FieldName = "PATIENT_IMAGE_ID", Label = "Patient Image ID")] public int? PatientImageId { get; set; }
        [PropertyDescription(FieldName = "SYSTEM_GENERATED", Required = true, Label = "System Generated")] public bool? SystemGenerated { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Label = "Radiology ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID", Label = "Procedure ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ID", Label = "Immunization ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Label = "Referral Outbound ID")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID", Label = "Referral Inbound ID")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID", Label = "Medication ID")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_FILL_ID", Label = "Medication Fill ID")] public int? MedicationFillId { get; set; }
        [PropertyDescription(FieldName = "LAB_RESULT_ID", Label = "Lab Result Id")] public int? LabResultId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_ID", Label = "Patient Form Id")] public int? PatientFormId { get; set; }
        [PropertyDescription(FieldName = "DRADARA_RENEWAL_ID", Label = "Dradara Renewal Id")] public int? DradaraRenewalId { get; set; }
        [PropertyDescription(FieldName = "TREATMENT_PLAN_ID", Label = "Treatment Plan Id")] public int? TreatmentPlanId { get; set; }
        public BindingListCachedDelete<TaskDravivelUserBLL> AllTaskAssignees => Children<TaskDravivelUserBLL>("TASK_ID");

        /// <summary>The column of the record a task of the type is about (null: the type is about none).</summary>
        public static string LinkedObjectField(SelveMex.Common.BLL.TaskType taskType)
        {
            switch (taskType)
            {
                case SelveMex.Common.BLL.TaskType.Encounter:
                    return "ENCOUNTER_ID";
                case SelveMex.Common.BLL.TaskType.ImageIndexing:
                    return "PATIENT_IMAGE_ID";
                case SelveMex.Common.BLL.TaskType.Procedure:
                    return "PROCEDURE_ID";
                case SelveMex.Common.BLL.TaskType.Lab:
                    return "LAB_ID";
                case SelveMex.Common.BLL.TaskType.LabResult:
                    return "LAB_RESULT_ID";
                case SelveMex.Common.BLL.TaskType.Immunization:
                    return "IMMUNIZATION_ID";
                case SelveMex.Common.BLL.TaskType.ReferralInbound:
                    return "REFERRAL_INBOUND_ID";
                case SelveMex.Common.BLL.TaskType.ReferralOutbound:
                    return "REFERRAL_OUTBOUND_ID";
                case SelveMex.Common.BLL.TaskType.Medication: case SelveMex.Common.BLL.TaskType.MedicationRenewal: case SelveMex.Common.BLL.TaskType.EncMedicationOrder:
                case SelveMex.Common.BLL.TaskType.EncMedicationPrescription:
                case SelveMex.Common.BLL.TaskType.PrescribeMedication:
                    return "MEDICATION_ID";
                case SelveMex.Common.BLL.TaskType.MedicationRefill:
                    return "MEDICATION_FILL_ID";
                case SelveMex.Common.BLL.TaskType.PatientForm:
                    return "PATIENT_FORM_ID";
                case SelveMex.Common.BLL.TaskType.Radiology:
                    return "RADIOLOGY_ID";
                case SelveMex.Common.BLL.TaskType.DradaraRenewal:
                    return "DRADARA_RENEWAL_ID";
                case SelveMex.Common.BLL.TaskType.TreatmentPlan:
                    return "TREATMENT_PLAN_ID";
                case SelveMex.Common.BLL.TaskType.GroupTask:
                    return "PARENT_TASK_ID";
                default:
                    return null;
            }
        }

        /// <summary>The id of the record the task is about, kept in the column its type names.</summary>
        public int? LinkedObjectId
        {
            get
            {
                string column = TaskType == null ? null : LinkedObjectField(TaskType.Value);
                return column == null ? null : (int?)Map.Field(column).Get(this);
            }
            set
            {
                string column = TaskType == null ? null : LinkedObjectField(TaskType.Value);
                if (column != null)
                    Map.Field(column).Property.SetValue(this, value);
            }
        }

        /// <summary>A follow-up is required when its parent's tag lists its tag as a required completion tag.</summary>
        public bool Required
        {
            get
            {
                if (ParentTaskId == null || TaskTagId == null)
                    return false;
                using (var trans = new TransBLL(ConnectionString))
                {
                    TaskBLL parent = Search<TaskBLL>(trans, "", new[] { new Predicate("TASK_ID", Operator.Equal, ParentTaskId) }).FirstOrDefault();
                    return parent?.TaskTagId != null && Search<TaskTagCompletionTagBLL>(trans, "", new[]
                    {
                        new Predicate("TASK_TAG_ID", Operator.Equal, parent.TaskTagId),
                        new Predicate("SPAWNED_TASK_TAG_ID", Operator.Equal, TaskTagId),
                    }).Any(c => c.Required == true);
                }
            }
        }

        /// <summary>Whether sign-off may still be asked for or dropped: until the task is completed, and when its tag does not decide it.</summary>
        public bool CanChangeRequiresSignOff => Status != TaskStatus.Complete && SignOffDate == null && TagSignOffType() == null;

        public bool CanChangeSignOffType => CanChangeRequiresSignOff;

        private SignOffType? TagSignOffType()
        {
            if (TaskTagId == null)
                return null;
            using (var trans = new TransBLL(ConnectionString))
                return Search<TaskTagBLL>(trans, "", new[] { new Predicate("TASK_TAG_ID", Operator.Equal, TaskTagId) }).FirstOrDefault()?.SignOffType;
        }

        /// <summary>Signs the task off as the current user, adding the comment to its log.</summary>
        public void SignOff(string comment)
        {
            DravivelUserBLL user = CurrentUser();
            SignOffUserId = user?.DravivelUserId;
            SignOffDate = DateTime.Now;
            AddToLog(user, comment);
        }

        private void AddToLog(DravivelUserBLL user, string comment)
        {
            if (!string.IsNullOrEmpty(comment))
                Log = (string.IsNullOrEmpty(Log) ? "" : Log + Environment.NewLine) + (user?.DisplayName ?? CommonFieldsSetter?.UserName) + ": " + comment;
        }

        /// <summary>The note added goes into the task's history (LOG); a task set in progress or complete records by whom, and when completed.</summary>
        protected override void OnSaving(TransBLL trans)
        {
            base.OnSaving(trans);
            DravivelUserBLL user = CurrentUser();
            AddToLog(user, LogComment);
            LogComment = null;
            if (Status == TaskStatus.InProgress && (IsNew || IsModified(nameof(Status))))
                InProgressByUserId = user?.DravivelUserId;
            if (Status == TaskStatus.Complete && CompletedDate == null)
            {
                CompletedDate = DateTime.Now;
                CompletedByUserId = user?.DravivelUserId;
            }
        }

        private DravivelUserBLL CurrentUser()
        {
            using (var trans = new TransBLL(ConnectionString))
                return Search<DravivelUserBLL>(trans, "", new[] { new Predicate("USER_NAME", Operator.Equal, CommonFieldsSetter?.UserName) }).FirstOrDefault();
        }

        /// <summary>The follow-up tasks (not yet saved) that completing this one makes: one per completion tag of its tag, with that tag's defaults, its patient, and its record when of its type.</summary>
        public List<TaskBLL> GetSpawnedTasks()
        {
            if (IsNew || TaskTagId == null)
                return new List<TaskBLL>();
            using (var trans = new TransBLL(ConnectionString))
                return Search<TaskTagCompletionTagBLL>(trans, "TASK_TAG_COMPLETION_TAG_ID", new[] { new Predicate("TASK_TAG_ID", Operator.Equal, TaskTagId) })
                    .Select(c => Search<TaskTagBLL>(trans, "", new[] { new Predicate("TASK_TAG_ID", Operator.Equal, c.SpawnedTaskTagId) }).Single())
                    .Select(tag =>
                    {
                        TaskBLL task = New<TaskBLL>(ConnectionString);
                        task.CommonFieldsSetter = CommonFieldsSetter;
                        task.ParentTaskId = TaskId;
                        task.TaskTagId = tag.TaskTagId;
                        task.TaskType = tag.TaskType;
                        task.Status = TaskStatus.Created;
                        task.RequiresSignOff = tag.RequiresSignOff;
                        task.SignOffType = tag.SignOffType;
                        task.Criticality = tag.DefaultCriticality;
                        task.Description = tag.DefaultDescription;
                        task.SystemGenerated = false;
                        task.PatientId = PatientId;
                        if (tag.TaskType == TaskType)
                            task.LinkedObjectId = LinkedObjectId;
                        return task;
                    }).ToList();
        }

        /// <summary>A task whose tag is kept to divisions is open to the users who may work in one of them.</summary>
        public bool HasDivisionalAccess
        {
            get
            {
                if (TaskTagId == null)
                    return true;
                using (var trans = new TransBLL(ConnectionString))
                {
                    List<TaskTagDivisionBLL> divisions = Search<TaskTagDivisionBLL>(trans, "", new[] { new Predicate("TASK_TAG_ID", Operator.Equal, TaskTagId) });
                    if (divisions.Count == 0)
                        return true;
                    DravivelUserBLL user = Search<DravivelUserBLL>(trans, "", new[] { new Predicate("USER_NAME", Operator.Equal, CommonFieldsSetter?.UserName) }).FirstOrDefault();
                    List<int> mine = user?.AccessibleDivisionIds(trans) ?? new List<int>();
                    return divisions.Any(d => mine.Contains(d.DivisionId.GetValueOrDefault()));
                }
            }
        }

        /// <summary>A new task with the values of the task given (its assignees too), not yet saved.</summary>
        public static TaskBLL Copy(TaskBLL task, IEntityFactory factory)
        {
            TaskBLL copy = factory.Create<TaskBLL>();
            foreach (EntityField f in task.Map.Fields.Where(f => f != task.Map.Key && f.Property.DeclaringType != typeof(EntityBase)))
                f.Property.SetValue(copy, f.Get(task));
            foreach (TaskDravivelUserBLL assignee in task.AllTaskAssignees)
            {
                TaskDravivelUserBLL a = factory.Create<TaskDravivelUserBLL>();
                a.DravivelUserId = assignee.DravivelUserId;
                copy.AllTaskAssignees.Add(a);
            }
            return copy;
        }
    }
}
