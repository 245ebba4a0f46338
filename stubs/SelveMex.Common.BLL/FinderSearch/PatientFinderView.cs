// Stand-in for the framework's patient finder view (the PATIENT_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FinderSearch
{
    [ClassDescription(TableName = "PATIENT_FINDER_VIEW", KeyField = "PATIENT_ID", FriendlyName = "Patient Finder View", DataAudited = false)]
    public class PatientFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_BIRTH", Label = "Birthdate")] public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID", Label = "Institution Id")] public string InstitutionId { get; set; }
        [PropertyDescription(FieldName = "INSTITUTION_E_ID", Label = "Inst. EID")] public string InstitutionEId { get; set; }
        [PropertyDescription(FieldName = "INSTITUTION_ID_MAG", Label = "Institution MAG Id")] public string InstitutionIdMag { get; set; }
        [PropertyDescription(FieldName = "MRN", Label = "MRN")] public string MRN { get; set; }
        [PropertyDescription(FieldName = "AKA", Label = "AKA")] public string AKA { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", Label = "Address 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", Label = "Address 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "CITY", Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE", Label = "State")] public string State { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE1", Label = "Phone 1")] public string Phone1 { get; set; }
        [PropertyDescription(FieldName = "PHONE2", Label = "Phone 2")] public string Phone2 { get; set; }
        [PropertyDescription(FieldName = "MATRICULATION_DATE", Label = "Matriculation Date")] public DateTime? MatriculationDate { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_DIVISION_NAME", Label = "Academic Division")] public string AcademicDivisionName { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_CLASS", Label = "Academic Class")] public string AcademicClass { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_MAJOR", Label = "Academic Major")] public string AcademicMajor { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_STATUS", Label = "Academic Status")] public string AcademicStatus { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_LEVEL", Label = "Academic Level")] public string AcademicLevel { get; set; }
        [PropertyDescription(FieldName = "FULL_TIME_INDICATOR", Label = "Full Time Indicator")] public string FullTimeIndicator { get; set; }
        [PropertyDescription(FieldName = "GENDER", Label = "Gender")] public string Gender { get; set; }
        [PropertyDescription(FieldName = "INTERNATIONAL_PATIENT", Label = "Foreign")] public bool? InternationalPatient { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", Label = "Email Address")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_DISPLAY", Label = "Patient Address")] public string AddressDisplay { get; set; }
        [PropertyDescription(FieldName = "ACCOUNT_CODE", Label = "Account Code")] public string AccountCode { get; set; }
        [PropertyDescription(FieldName = "SSN", Label = "SSN")] public string SSN { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Restricted")] public bool PatientRestricted { get; set; }
    }
}
