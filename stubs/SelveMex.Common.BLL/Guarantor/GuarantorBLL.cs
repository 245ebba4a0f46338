// Stand-in for the framework's guarantor record (GUARANTOR).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.Guarantor
{
    [ClassDescription(TableName = "GUARANTOR", FriendlyName = "Guarantor")]
    public class GuarantorBLL : EntityBase
    {
        [PropertyDescription(FieldName = "GUARANTOR_ID", Label = "Guarantor ID")] public int? GuarantorId { get; set; }
        [PropertyDescription(FieldName = "RELATIONSHIP", Required = true, Label = "Relationship")] public Relationship? Relationship { get; set; }
        public string DisplayName => string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Required = true, MaxLength = 40, Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", MaxLength = 30, Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", MaxLength = 30, Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "NAME_PREFIX", Label = "Prefix")] public NamePrefix? NamePrefix { get; set; }
        [PropertyDescription(FieldName = "NAME_SUFFIX", Label = "Suffix")] public NameSuffix? NameSuffix { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_BIRTH", Label = "Birth Date")] public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(FieldName = "GENDER", Label = "Gender")] public Gender? Gender { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", MaxLength = 200, Label = "Address 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", MaxLength = 200, Label = "Address 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE3", MaxLength = 200, Label = "Address 3")] public string AddressLine3 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 60, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE", MaxLength = 20, Label = "Phone")] public string Phone { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER", MaxLength = 100, Label = "Employer")] public string Employer { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_ADDRESS1", MaxLength = 200, Label = "Address 1")] public string EmployerAddress1 { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_ADDRESS2", MaxLength = 200, Label = "Address 2")] public string EmployerAddress2 { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_ADDRESS3", MaxLength = 200, Label = "Address 3")] public string EmployerAddress3 { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_CITY", MaxLength = 60, Label = "City")] public string EmployerCity { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_STATE", MaxLength = 20, Label = "State")] public string EmployerState { get; set; }
        [PropertyDescription(FieldName = "EMPLOYER_ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string EmployerZipCode { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }

        public void SetRelationship(Relationship? relationship)
        {
            Relationship = relationship;
        }
    }
}
