// Stand-in for the framework's radiology finder view (the RADIOLOGY_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "RADIOLOGY_FINDER_VIEW", KeyField = "RADIOLOGY_ID", FriendlyName = "Radiology Finder View", DataAudited = false)]
    public class RadiologyFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Label = "Radiology Id")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Patient Restricted")] public bool? PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_ID", Label = "Ordering Provider Id")] public int? OrderingProviderId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outside Provider Id")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Label = "Ordering User Id")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "TEST_DATE_DATE_AND_TIME", Label = "Test Date/Time")] public DateTime? TestDate_DateAndTime { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "PATIENT_LAST_NAME", Label = "Last Name")] public string PatientLastName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FIRST_NAME", Label = "First Name")] public string PatientFirstName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", Label = "Patient")] public string PatientDisplayName { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_DISPLAY_NAME", Label = "Ordering Provider")] public string OrderingProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS", Label = "Diagnoses")] public string Diagnosis { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_BY", Label = "Completed By")] public string CompletedBy { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_DATE", Label = "Completed Date")] public DateTime? CompletedDate { get; set; }
        [PropertyDescription(FieldName = "REQUEST_STATUS", Label = "Request Status")] public RadRequestStatus? RequestStatus { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTES", Label = "Notes")] public string HasNotes { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "NOTE_AS_HTML", Label = "Note as HTML")] public string NoteAsHtml { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "RAD_RESULT_STATUS", Label = "Result Status")] public string RadResultStatus { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_BIRTH", Label = "Date Of Birth")] public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID", Label = "Institution Id")] public string Institutionid { get; set; }
    }
}
