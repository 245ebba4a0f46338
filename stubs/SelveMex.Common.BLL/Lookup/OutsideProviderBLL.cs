// Stand-in for the framework's outside provider record (OUTSIDE_PROVIDER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "OUTSIDE_PROVIDER", FriendlyName = "Outside Provider")]
    public class OutsideProviderBLL : EntityBase
    {
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outside Provider ID")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TEXT", MaxLength = 9, Label = "Specialty")] public string SpecialtyText { get; set; }
        public string DisplayName => string.IsNullOrEmpty(LastName) ? GroupName : string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;
        [PropertyDescription(FieldName = "STATE_ABBREVIATION", Label = "State")] public string StateAbbreviation { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_SPECIALTY_ID", Label = "Specialty")] public int? ProviderSpecialtyId { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", MaxLength = 40, Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", MaxLength = 30, Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", MaxLength = 20, Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "PREFIX", Label = "Prefix")] public NamePrefix? Prefix { get; set; }
        [PropertyDescription(FieldName = "SUFFIX", Label = "Suffix")] public NameSuffix? Suffix { get; set; }
        [PropertyDescription(FieldName = "GROUP_NAME", MaxLength = 50, Label = "Group Name")] public string GroupName { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE1", MaxLength = 200, Label = "Address Line 1")] public string AddressLine1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE2", MaxLength = 200, Label = "Address Line 2")] public string AddressLine2 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS_LINE3", MaxLength = 200, Label = "Address Line 3")] public string AddressLine3 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 60, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE", MaxLength = 20, Label = "Telephone Number")] public string Phone { get; set; }
        [PropertyDescription(FieldName = "PHONE_EXT", MaxLength = 20, Label = "Telephone Extension")] public string PhoneExt { get; set; }
        [PropertyDescription(FieldName = "FAX", MaxLength = 20, Label = "Fax Number")] public string Fax { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 50, Label = "Email Address")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "PREFERRED", Required = true, Label = "Preferred Provider")] public bool? Preferred { get; set; }
        [PropertyDescription(FieldName = "NPI", MaxLength = 20, Label = "NPI")] public string Npi { get; set; }
        [PropertyDescription(FieldName = "LICENSE", MaxLength = 20, Label = "License")] public string License { get; set; }
        [PropertyDescription(FieldName = "DEA", MaxLength = 20, Label = "DEA")] public string Dea { get; set; }
        [PropertyDescription(FieldName = "OTHER_ID_NUMBER", MaxLength = 20, Label = "Other ID Number")] public string OtherIdNumber { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "COVER_PAGE_ID", Label = "Cover Page")] public int? CoverPageId { get; set; }
    }
}
