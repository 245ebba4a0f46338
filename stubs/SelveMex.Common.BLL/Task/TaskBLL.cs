// Stand-in for the framework's task record (TASK).
using System;
using System.Collections.Generic;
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
        public List<TaskDravivelUserBLL> AllTaskAssignees => Children<TaskDravivelUserBLL>("TASK_ID");
    }
}
