// Stand-in for the framework's application audit record (APP_AUDIT): who did what, to which record.
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.AuditTrail
{
    [ClassDescription(TableName = "APP_AUDIT", FriendlyName = "App Audit", DataAudited = false)]
    public class AppAuditBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APP_AUDIT_ID")] public int? AppAuditId { get; set; }
        [PropertyDescription(FieldName = "APP_AUDIT_EVENT")] public AppAuditEvent? AppAuditEvent { get; set; }
        [PropertyDescription(FieldName = "ADDITIONAL_INFO", MaxLength = 4000)] public string AdditionalInfo { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ID")] public int? EncounterNoteId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_PATIENT_HEALTH_ID")] public int? EncounterPatientHealthId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS_ID")] public int? DiagnosisId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "REPORT_ID")] public int? ReportId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_FORM_ID")] public int? EncounterFormId { get; set; }
        [PropertyDescription(FieldName = "OBGYN_ID")] public int? ObgynId { get; set; }
        [PropertyDescription(FieldName = "SURGERY_ID")] public int? SurgeryId { get; set; }
        [PropertyDescription(FieldName = "FAMILY_HISTORY_ID")] public int? FamilyHistoryId { get; set; }
        [PropertyDescription(FieldName = "SOCIAL_HISTORY_ID")] public int? SocialHistoryId { get; set; }
        [PropertyDescription(FieldName = "TRAUMA_ID")] public int? TraumaId { get; set; }
        [PropertyDescription(FieldName = "HOSPITALIZATION_ID")] public int? HospitalizationId { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_ID")] public int? ProblemId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "VITAL_ID")] public int? VitalId { get; set; }
        [PropertyDescription(FieldName = "IMAGE_ID")] public int? ImageId { get; set; }
        [PropertyDescription(FieldName = "SECURED_MESSAGE_ID")] public int? SecuredMessageId { get; set; }
        [PropertyDescription(FieldName = "ALERT_ID")] public int? AlertId { get; set; }
        [PropertyDescription(FieldName = "ALLERGY_ID")] public int? AllergyId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_MEDICATION_ID")] public int? OutsideMedicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FLOWSHEET_ID")] public int? PatientFlowsheetId { get; set; }
        [PropertyDescription(FieldName = "FAX_LOG_ID")] public int? FaxLogId { get; set; }
    }
}
