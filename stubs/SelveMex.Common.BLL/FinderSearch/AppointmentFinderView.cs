// Stand-in for the framework's appointment finder view (the APPOINTMENT_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FinderSearch
{
    [ClassDescription(TableName = "APPOINTMENT_FINDER_VIEW", KeyField = "APPOINTMENT_ID", FriendlyName = "Appointment Finder View", DataAudited = false)]
    public class AppointmentFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public AppointmentStatus? Status { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TAG_ID", Label = "Appointment Tag ID")] public int? AppointmentTagId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TAG_NAME", Label = "Tag")] public string AppointmentTagName { get; set; }
        [PropertyDescription(FieldName = "CHECK_IN", Label = "Check-In")] public DateTime? CheckIn { get; set; }
        [PropertyDescription(FieldName = "CHECK_OUT", Label = "Check-Out")] public DateTime? CheckOut { get; set; }
        [PropertyDescription(FieldName = "EXAM_IN", Label = "Exam-In")] public DateTime? ExamIn { get; set; }
        [PropertyDescription(FieldName = "EXAM_OUT", Label = "Exam-Out")] public DateTime? ExamOut { get; set; }
        [PropertyDescription(FieldName = "TRIAGE_IN", Label = "Triage-In")] public DateTime? TriageIn { get; set; }
        [PropertyDescription(FieldName = "TRIAGE_OUT", Label = "Triage-Out")] public DateTime? TriageOut { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "PATIENT_NAME", Label = "Patient Name")] public string PatientName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID", Label = "Institution Id")] public string InstitutionId { get; set; }
        [PropertyDescription(FieldName = "WALK_IN", Label = "Walk In")] public bool? WalkIn { get; set; }
        [PropertyDescription(FieldName = "MRN", Label = "MRN")] public string MRN { get; set; }
        [PropertyDescription(FieldName = "PATIENT_AKA", Label = "AKA")] public string PatientAka { get; set; }
        [PropertyDescription(FieldName = "CANCELLATION_REASON_TEXT", Label = "Cancellation Reason")] public string CancellationReasonText { get; set; }
        [PropertyDescription(FieldName = "PATIENT_CELL_PHONE", Label = "Cell Phone")] public string PatientCellPhone { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_BIRTH", Label = "DOB")] public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(FieldName = "END_DATE", Label = "End Date")] public DateTime? EndDate { get; set; }
        [PropertyDescription(FieldName = "PRIVACY_FORM", Label = "Privacy Form")] public PrivacyFormSignedState? PrivacyForm { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_SERIES_NAME", Label = "Series")] public string AppointmentSeriesName { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public int? SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS_TEXT", Label = "Signoff Status")] public string SignOffStatusText { get; set; }
        [PropertyDescription(FieldName = "LOCATION_NAME", Label = "Location")] public string LocationName { get; set; }
        [PropertyDescription(FieldName = "LOCATION_ID", Label = "Location Id")] public int? LocationId { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_NAME", Label = "Provider Name")] public string ProviderName { get; set; }
        [PropertyDescription(FieldName = "OTHER_PROVIDERS", Label = "Other Providers")] public string OtherProviders { get; set; }
        [PropertyDescription(FieldName = "RESOURCES", Label = "Resources")] public string Resources { get; set; }
        [PropertyDescription(FieldName = "TYPE_NAME", Label = "Appointment Type")] public string TypeName { get; set; }
        [PropertyDescription(FieldName = "REASONS", Label = "Reason(s)")] public string Reasons { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division Name")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PHONE", Label = "Patient Phone")] public string PatientPhone { get; set; }
        [PropertyDescription(FieldName = "IS_ADMIN_APPT", Label = "Indicates if the Appt. is an Admin Appt.")] public bool? IsAdminAppt { get; set; }
        [PropertyDescription(FieldName = "IS_PAT_APPT", Label = "Indicates if the Appt. is a Patient Appt.")] public bool? IsPatAppt { get; set; }
        [PropertyDescription(FieldName = "CAN_GOTO_ENCOUNTER", Label = "Can goto Encounter")] public bool? CanGotoEncounter { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "NOTE_AS_HTML", Label = "Note as HTML")] public string NoteAsHtml { get; set; }
        [PropertyDescription(FieldName = "ADMIN_COLOR", Label = "Color For Admin Appts.")] public string AdminColor { get; set; }
        [PropertyDescription(FieldName = "NOT_CHECKED_IN_COLOR", Label = "Color For Not Checked-In Appts.")] public string NotCheckedInColor { get; set; }
        [PropertyDescription(FieldName = "SHOULD_USE_NOT_CHECKED_IN_COLOR", Label = "Indicates Whether Or Not The Not Checked-In Color SHould Be Used")] public bool? ShouldUseNotCheckedInColor { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Patient Restricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "CAN_ACCESS", Label = "Can Access")] public bool? CanAccess { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROVIDER_ID", Label = "Primary Provider Id")] public int? PrimaryProviderId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "WHITEBOARD_NOTE", Label = "Whiteboard Note")] public string WhiteboardNote { get; set; }

        /// <summary>What a check-in notification tells: who checked in, when, for which appointment.</summary>
        public string AlertText => string.Format("{0} checked in at {1:h:mm tt} for the {2:h:mm tt} appointment{3}.",
            PatientName, CheckIn, StartDate, string.IsNullOrEmpty(ProviderName) ? "" : " with " + ProviderName);
    }
}
