// Stand-in for the framework's patient image view (the PATIENT_IMAGE_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_IMAGE_VIEW", KeyField = "PATIENT_IMAGE_ID", FriendlyName = "Patient Image View", DataAudited = false)]
    public class PatientImageView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_IMAGE_ID", Label = "Patient Image Id")] public int? PatientImageId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED", Label = "Assignment")] public string Assigned { get; set; }
        [PropertyDescription(FieldName = "ASSIGNMENT_DETAILS", Label = "Assignment Details")] public string AssignmentDetails { get; set; }
        [PropertyDescription(FieldName = "IMAGE_TYPE_NAME", Label = "Type")] public string ImageTypeName { get; set; }
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Label = "Type Id")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "TAG_NAME", Label = "Tag")] public string TagName { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "REVIEW_NOTE", Label = "Review Note")] public string ReviewNote { get; set; }
        [PropertyDescription(FieldName = "INDEXING_NOTE", Label = "Indexing Note")] public string IndexingNote { get; set; }
        [PropertyDescription(FieldName = "CHART_NOTE_ASSOCIATION_DETAILS", Label = "Chart Note Details")] public string ChartNoteAssociationDetails { get; set; }
        [PropertyDescription(FieldName = "CAN_EDIT", Label = "Can Edit")] public bool? CanEdit { get; set; }
        [PropertyDescription(FieldName = "CAN_PRINT", Label = "Can Print")] public bool? CanPrint { get; set; }
        [PropertyDescription(FieldName = "CAN_DELETE", Label = "Can Delete")] public bool? CanDelete { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ID", Label = "Encounter Note Id")] public int? EncounterNoteId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID", Label = "Inbound Referral Id")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab Id")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Label = "Radiology Id")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment Id")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "ACCOMMODATION_APPLICATION_ID", Label = "Accommodation Application Id")] public int? AccommodationApplicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Label = "Patient Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published to Portal")] public bool? PublishedToPortal { get; set; }
    }
}
