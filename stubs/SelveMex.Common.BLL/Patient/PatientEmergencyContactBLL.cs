// Stand-in for the framework's patient emergency contact record (PATIENT_EMERGENCY_CONTACT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_EMERGENCY_CONTACT", FriendlyName = "Patient Emergency Contact")]
    public class PatientEmergencyContactBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_EMERGENCY_CONTACT_ID", Label = "Patient Emergency Contact ID")] public int? PatientEmergencyContactId { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Required = true, MaxLength = 30, Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", MaxLength = 30, Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", MaxLength = 30, Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "RELATIONSHIP", Required = true, Label = "Relationship")] public EmergencyContactRelationship? Relationship { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", MaxLength = 200, Label = "Address 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", MaxLength = 200, Label = "Address 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE3", MaxLength = 200, Label = "Address 3")] public string AddressLine3 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 60, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE1", MaxLength = 20, Label = "Phone 1")] public string Phone1 { get; set; }
        [PropertyDescription(FieldName = "PHONE2", MaxLength = 20, Label = "Phone 2")] public string Phone2 { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 50, Label = "Email Address")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PRIORITY", Label = "Priority")] public decimal? Priority { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
