// Stand-in for the framework's patient appt record (APPOINTMENT rows of TYPE_DISCRIM PatientApptBLL).
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT", FriendlyName = "Patient Appt", TypeDiscrim = "PatientApptBLL")]
    public partial class PatientApptBLL : AppointmentBLL
    {
        [PropertyDescription(FieldName = "LENGTH", Label = "Length")] public int? Length { get; set; }
        [PropertyDescription(FieldName = "WALK_IN", Required = true, Label = "Walk In")] public bool? WalkIn { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED_ACCESS", Required = true, Label = "Restricted Access")] public bool? RestrictedAccess { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROVIDER_ID", Label = "Primary Provider")] public int? PrimaryProviderId { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_OF_RECORD_ID", Label = "Provider Of Record")] public int? ProviderOfRecordId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Required = true, Label = "Appointment Type")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "CANCELLATION_REASON_ID", Label = "Cancellation Reason")] public int? CancellationReasonId { get; set; }
        [PropertyDescription(FieldName = "EXAM_IN", Label = "Exam In")] public DateTime? ExamIn { get; set; }
        [PropertyDescription(FieldName = "EXAM_OUT", Label = "Exam Out")] public DateTime? ExamOut { get; set; }
        [PropertyDescription(FieldName = "CHECK_IN", Label = "Check In")] public DateTime? CheckIn { get; set; }
        [PropertyDescription(FieldName = "CHECK_OUT", Label = "Check Out")] public DateTime? CheckOut { get; set; }
        [PropertyDescription(FieldName = "TRIAGE_IN", Label = "Triage In")] public DateTime? TriageIn { get; set; }
        [PropertyDescription(FieldName = "TRIAGE_OUT", Label = "Triage Out")] public DateTime? TriageOut { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TAG_ID", Label = "Appointment Tag Id")] public int? AppointmentTagId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TAG_NAME", Label = "Tag")] public string AppointmentTagName { get; set; }
        [PropertyDescription(FieldName = "FIRST_APPT_OFFERED_DATE", Label = "First Appointment Offered")] public DateTime? FirstApptOfferedDate { get; set; }
        [PropertyDescription(FieldName = "REASON_REFUSED_ID", Label = "Reason Refused Id")] public int? ReasonRefusedId { get; set; }
        [PropertyDescription(FieldName = "WHITEBOARD_NOTE", Label = "Whiteboard Note")] public string WhiteboardNote { get; set; }
        [PropertyDescription(FieldName = "GROUP_APPOINTMENT_ID", Label = "Group Appointment Id")] public int? GroupAppointmentId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", MaxLength = 100, Label = "Patient Name")] public string PatientDisplayName { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_LOOKUP_ID", Label = "Appointment Lookup Id")] public int? AppointmentLookupId { get; set; }
    }
}
