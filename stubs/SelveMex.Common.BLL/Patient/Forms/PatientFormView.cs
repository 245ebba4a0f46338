// Stand-in for the framework's patient form view (the PATIENT_FORM_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient.Forms
{
    [ClassDescription(TableName = "PATIENT_FORM_VIEW", KeyField = "PATIENT_FORM_ID", FriendlyName = "Patient Form View", DataAudited = false)]
    public class PatientFormView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_FORM_ID", Label = "Patient Form Id")] public int? PatientFormId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appt. Id")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "FORM_TYPE", Label = "Form Type")] public FormType? FormType { get; set; }
        [PropertyDescription(FieldName = "FORM_TYPE_DESC", Label = "Form Type")] public string FormTypeDesc { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published To Patient")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "SUBMITTED_BY_PATIENT", Label = "Submitted By Patient")] public bool? SubmittedByPatient { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Display Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "COMBINED_NAME", Label = "Combined Name")] public string CombinedName { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_DATE", Label = "Appointment Date")] public DateTime? AppointmentDate { get; set; }
        [PropertyDescription(FieldName = "INSTRUCTIONS", Label = "Instructions")] public string Instructions { get; set; }
        [PropertyDescription(FieldName = "SUBMIT_MESSAGE", Label = "Submit Message")] public string SubmitMessage { get; set; }
        [PropertyDescription(FieldName = "INSTRUCTIONS_ELIDED", Label = "Instructions")] public string InstructionsElided { get; set; }
        [PropertyDescription(FieldName = "LAST_SUBMITTED_DATE", Label = "Last Submitted Date")] public DateTime? LastSubmittedDate { get; set; }
        [PropertyDescription(FieldName = "FORM_O_FORM_PUBLISH_DESTINATION", Label = "Form Publish Destination")] public FormPublishDestination? FormOFormPublishDestination { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_PORTAL", Label = "Show on Portal")] public bool? ShowOnPortal { get; set; }
        [PropertyDescription(FieldName = "SHOW_IN_SELF_CHECK_IN", Label = "Show in Self Check-In")] public bool? ShowInSelfCheckIn { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division Name")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROVIDER_DISPLAY_NAME", Label = "Primary Provider")] public string PrimaryProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT", Label = "Appointment")] public string Appointment { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_STATUS_ID", Label = "Form Status Id")] public int? PatientFormStatusId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_STATUS_NAME", Label = "Form Status")] public string PatientFormStatusName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_STATUS_COLOR", Label = "Form Status Color")] public int? PatientFormStatusColor { get; set; }
    }
}
