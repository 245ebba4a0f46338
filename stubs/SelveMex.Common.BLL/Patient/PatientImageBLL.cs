// Stand-in for the framework's patient image record (PATIENT_IMAGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_IMAGE", FriendlyName = "Patient Image")]
    public class PatientImageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_IMAGE_ID", Label = "Patient Image ID")] public int? PatientImageId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID", Label = "Inbound Referral ID")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Label = "Radiology ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Label = "Outbound Referral ID")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ACCOMMODATION_APPLICATION_ID", Label = "Accommodation Application ID")] public int? AccommodationApplicationId { get; set; }
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Required = true, Label = "Type")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "IMG_TAG_ID", Label = "Tag")] public int? ImgTagId { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published to Portal")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "IMAGE_DATA", Label = "Image Data")] public byte[] ImageData { get; set; }
        [PropertyDescription(FieldName = "ANNOTATION", Label = "Annotation")] public byte[] Annotation { get; set; }
        [PropertyDescription(FieldName = "IMAGE_FORMAT", Required = true, Label = "Image Format")] public SupportedImageFormat? ImageFormat { get; set; }
        [PropertyDescription(FieldName = "INDEXING_NOTE", Label = "Indexing Note")] public string IndexingNote { get; set; }
        [PropertyDescription(FieldName = "REVIEW_NOTE", Label = "Review Note")] public string ReviewNote { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ASSOCIATION", Label = "Encounter Note Association")] public EncounterNoteAssociation? EncounterNoteAssociation { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ID", Label = "Encounter Note Id")] public int? EncounterNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Label = "Patient Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_ID", Label = "Patient Injury Id")] public int? PatientFormId { get; set; }
        [PropertyDescription(FieldName = "FRM_ELEMENT_ID", Label = "Form Element Id")] public int? FrmElementId { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_PUBLISH_REASON", MaxLength = 250, Label = "Do not Publish Reason")] public string DoNotPublishReason { get; set; }
        [PropertyDescription(FieldName = "EXTERNAL_ID", MaxLength = 2000, Label = "External Id")] public string ExternalId { get; set; }
        [PropertyDescription(FieldName = "ARCHIVE_STATUS", Label = "Archive Status")] public ArchiveStatus? ArchiveStatus { get; set; }
        [PropertyDescription(FieldName = "ARCHIVE_NAME", MaxLength = 200, Label = "Archive Name")] public string ArchiveName { get; set; }
    }
}
