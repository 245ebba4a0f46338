// Stand-in for the framework's patient address record (PATIENT_ADDRESS).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ADDRESS", FriendlyName = "Patient Address")]
    public partial class PatientAddressBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ADDRESS_ID", Label = "Patient Address ID")] public int? PatientAddressId { get; set; }
        [PropertyDescription(FieldName = "STATE_NAME", Label = "State")] public string StateName { get; set; }
        [PropertyDescription(FieldName = "STATE_ABBREVIATION", Label = "State Abbreviation")] public string StateAbbreviation { get; set; }
        [PropertyDescription(FieldName = "COUNTRY_NAME", Label = "Country")] public string CountryName { get; set; }
        [PropertyDescription(FieldName = "STREET_ADDRESS", Label = "Street Address")] public string StreetAddress { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_TYPE", Required = true, Label = "Type")] public AddressType? AddressType { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", Required = true, MaxLength = 200, Label = "Address 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", MaxLength = 200, Label = "Address 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE3", MaxLength = 200, Label = "Address 3")] public string AddressLine3 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 60, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "COUNTRY_ID", Label = "Country")] public int? CountryId { get; set; }
        [PropertyDescription(FieldName = "PHONE1", MaxLength = 20, Label = "Phone 1")] public string Phone1 { get; set; }
        [PropertyDescription(FieldName = "PHONE2", MaxLength = 20, Label = "Phone 2")] public string Phone2 { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "USER_DEFINED1", MaxLength = 100, Label = "User Defined 1")] public string UserDefined1 { get; set; }
        [PropertyDescription(FieldName = "USER_DEFINED2", MaxLength = 100, Label = "User Defined 2")] public string UserDefined2 { get; set; }
    }
}
