// Stand-in for the framework's outside pharmacy record (OUTSIDE_PHARMACY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "OUTSIDE_PHARMACY", FriendlyName = "Outside Pharmacy")]
    public class OutsidePharmacyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "OUTSIDE_PHARMACY_ID", Label = "Outside Pharmacy ID")] public int? OutsidePharmacyId { get; set; }
        [PropertyDescription(FieldName = "STATE_NAME", Label = "State")] public string StateName { get; set; }
        [PropertyDescription(FieldName = "TYPES", Label = "Specialty")] public string Types { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "NCPDPID", MaxLength = 35, Label = "NCPDPID")] public string Ncpdpid { get; set; }
        [PropertyDescription(FieldName = "STORE_NUMBER", MaxLength = 35, Label = "Store Number")] public string StoreNumber { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", MaxLength = 200, Label = "Address Line 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", MaxLength = 200, Label = "Address Line 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE3", MaxLength = 200, Label = "Address Line 3")] public string AddressLine3 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 200, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "ZIP", MaxLength = 20, Label = "Zip Code")] public string Zip { get; set; }
        [PropertyDescription(FieldName = "TELEPHONE_NUMBER", MaxLength = 20, Label = "Telephone Number")] public string TelephoneNumber { get; set; }
        [PropertyDescription(FieldName = "TELEPHONE_EXT", MaxLength = 20, Label = "Telephone Ext")] public string TelephoneExt { get; set; }
        [PropertyDescription(FieldName = "TELEPHONE_NUMBER_HAS_SMS", Label = "Telephone Number Supports SMS")] public bool? TelephoneNumberHasSms { get; set; }
        [PropertyDescription(FieldName = "FAX_NUMBER", MaxLength = 20, Label = "Fax Number")] public string FaxNumber { get; set; }
        [PropertyDescription(FieldName = "FAX_EXTENSION", MaxLength = 8, Label = "Fax Extension")] public string FaxExtension { get; set; }
        [PropertyDescription(FieldName = "FAX_SUPPORTS_SMS", Label = "Fax Number Supports SMS")] public bool? FaxSupportsSms { get; set; }
        [PropertyDescription(FieldName = "EMAIL", MaxLength = 200, Label = "Email")] public string Email { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "ALTERNATE_PHONE_NUMBERS", MaxLength = 250, Label = "Alternate Phone Numbers")] public string AlternatePhoneNumbers { get; set; }
        [PropertyDescription(FieldName = "ACTIVE_START_DATE", Label = "Active Start Date")] public DateTime? ActiveStartDate { get; set; }
        [PropertyDescription(FieldName = "ACTIVE_END_DATE", Label = "Active End Date")] public DateTime? ActiveEndDate { get; set; }
        [PropertyDescription(FieldName = "PARTNER_ACCOUNT", MaxLength = 35, Label = "Partner Account")] public string PartnerAccount { get; set; }
        [PropertyDescription(FieldName = "LAST_MODIFIED_DATE", Label = "Last Modified Date")] public DateTime? LastModifiedDate { get; set; }
        [PropertyDescription(FieldName = "CROSS_STREET", MaxLength = 35, Label = "Cross Street")] public string CrossStreet { get; set; }
        [PropertyDescription(FieldName = "RECORD_CHANGE", MaxLength = 1, Label = "Record Change")] public string RecordChange { get; set; }
        [PropertyDescription(FieldName = "OLD_SERVICE_LEVEL", Label = "Old Service Level")] public int? OldServiceLevel { get; set; }
        [PropertyDescription(FieldName = "TEXT_SERVICE_LEVEL", MaxLength = 100, Label = "Text Service Level")] public string TextServiceLevel { get; set; }
        [PropertyDescription(FieldName = "TEXT_SERVICE_LEVEL_CHANGE", MaxLength = 100, Label = "Text Service Level Change")] public string TextServiceLevelChange { get; set; }
        [PropertyDescription(FieldName = "VERSION", MaxLength = 15, Label = "Version")] public string Version { get; set; }
        [PropertyDescription(FieldName = "NPI", MaxLength = 35, Label = "NPI")] public string Npi { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TYPE1", MaxLength = 35, Label = "Specialty Type1")] public string SpecialtyType1 { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TYPE2", MaxLength = 35, Label = "Specialty Type2")] public string SpecialtyType2 { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TYPE3", MaxLength = 35, Label = "Specialty Type3")] public string SpecialtyType3 { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TYPE4", MaxLength = 35, Label = "Specialty Type4")] public string SpecialtyType4 { get; set; }
        [PropertyDescription(FieldName = "FILE_ID", MaxLength = 35, Label = "File ID")] public string FileId { get; set; }
        [PropertyDescription(FieldName = "STATE_LICENSE_NUMBER", MaxLength = 35, Label = "State License Number")] public string StateLicenseNumber { get; set; }
        [PropertyDescription(FieldName = "MEDICARE_NUMBER", MaxLength = 35, Label = "Medicare Number")] public string MedicareNumber { get; set; }
        [PropertyDescription(FieldName = "MEDICAID_NUMBER", MaxLength = 35, Label = "Medicaid Number")] public string MedicaidNumber { get; set; }
        [PropertyDescription(FieldName = "PPO_NUMBER", MaxLength = 35, Label = "PPO Number")] public string PpoNumber { get; set; }
        [PropertyDescription(FieldName = "PAYER_ID", MaxLength = 35, Label = "Payer ID")] public string PayerId { get; set; }
        [PropertyDescription(FieldName = "BIN_LOCATION_NUMBER", MaxLength = 35, Label = "BIN Location Number")] public string BinLocationNumber { get; set; }
        [PropertyDescription(FieldName = "DEA_NUMBER", MaxLength = 35, Label = "DEA Number")] public string DeaNumber { get; set; }
        [PropertyDescription(FieldName = "HIN", MaxLength = 35, Label = "HIN")] public string Hin { get; set; }
        [PropertyDescription(FieldName = "SECONDARY_COVERAGE", MaxLength = 35, Label = "Secondary Coverage")] public string SecondaryCoverage { get; set; }
        [PropertyDescription(FieldName = "NAIC_CODE", MaxLength = 35, Label = "NAIC Code")] public string NaicCode { get; set; }
        [PropertyDescription(FieldName = "PROMOTION_NUMBER", MaxLength = 35, Label = "Promotion Number")] public string PromotionNumber { get; set; }
        [PropertyDescription(FieldName = "SOCIAL_SECURITY", MaxLength = 35, Label = "Social Security")] public string SocialSecurity { get; set; }
        [PropertyDescription(FieldName = "PRIOR_AUTHORIZATION", MaxLength = 35, Label = "Prior Authorization")] public string PriorAuthorization { get; set; }
        [PropertyDescription(FieldName = "MUTUALLY_DEFINED", MaxLength = 35, Label = "Mutually Defined")] public string MutuallyDefined { get; set; }
        [PropertyDescription(FieldName = "SOURCE", Required = true, Label = "Source")] public OutsidePharmacySource? Source { get; set; }
        [PropertyDescription(FieldName = "FAVORITE", Label = "Favorite")] public bool? Favorite { get; set; }
        [PropertyDescription(FieldName = "COUNTRY_CODE", MaxLength = 2, Label = "Country Code")] public string CountryCode { get; set; }
        [PropertyDescription(FieldName = "SERVICE_LEVELS", MaxLength = 2600, Label = "Service Levels")] public string ServiceLevels { get; set; }
        [PropertyDescription(FieldName = "DIRECTORY_SPECIALTY_NAME", MaxLength = 1850, Label = "Directory Specialty Name")] public string DirectorySpecialtyName { get; set; }
        [PropertyDescription(FieldName = "REPLACED_NCPDPID", MaxLength = 35, Label = "Replaced NCPDPID")] public string ReplacedNcpdpid { get; set; }
        [PropertyDescription(FieldName = "UPIN", MaxLength = 35, Label = "UPIN")] public string Upin { get; set; }
        [PropertyDescription(FieldName = "FACILITY_ID", MaxLength = 35, Label = "Facility ID")] public string FacilityId { get; set; }
        [PropertyDescription(FieldName = "ORGANIZATION_TYPE", MaxLength = 35, Label = "Organization Type")] public string OrganizationType { get; set; }
        [PropertyDescription(FieldName = "ORGANIZATION_ID", MaxLength = 10, Label = "Organization ID")] public string OrganizationId { get; set; }
        [PropertyDescription(FieldName = "PARENT_ORGANIZATION_ID", MaxLength = 10, Label = "Parent Organization ID")] public string ParentOrganizationId { get; set; }
        [PropertyDescription(FieldName = "LATITUDE", MaxLength = 12, Label = "Latitude")] public string Latitude { get; set; }
        [PropertyDescription(FieldName = "LONGITUDE", MaxLength = 12, Label = "Longitude")] public string Longitude { get; set; }
        [PropertyDescription(FieldName = "PRECISE", MaxLength = 1, Label = "Precise")] public string Precise { get; set; }
        [PropertyDescription(FieldName = "COVER_PAGE_ID", Label = "Cover Page")] public int? CoverPageId { get; set; }
    }
}
