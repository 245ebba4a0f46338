// Stand-in for the framework's provider view (the PROVIDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "PROVIDER_VIEW", KeyField = "DRAVIVEL_USER_ID", FriendlyName = "Provider View", DataAudited = false)]
    public class ProviderView : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_OF_RECORD_ID", Label = "Provider Of Record")] public int? ProviderOfRecordId { get; set; }
        [PropertyDescription(FieldName = "SUPERVISING_PROVIDER_ID", Label = "Supervising Provider")] public int? SupervisingProviderId { get; set; }
        [PropertyDescription(FieldName = "FULL_DISPLAY_NAME", Label = "Full Display Name")] public string FullDisplayName { get; set; }
        [PropertyDescription(FieldName = "IS_PROVIDER", Label = "Is Provider?")] public bool? IsProvider { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "NAME_SUFFIX", Label = "Suffix")] public NameSuffix? NameSuffix { get; set; }
        [PropertyDescription(FieldName = "NAME_PREFIX", Label = "Prefix")] public NamePrefix? NamePrefix { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "IS_ADMINISTRATOR", Label = "Is Administrator?")] public bool? IsAdministrator { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_ROLE_ID", Label = "Role")] public int? DravivelRoleId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "PHONE", Label = "Phone")] public string Phone { get; set; }
        [PropertyDescription(FieldName = "EXTENSION", Label = "Extension")] public string Extension { get; set; }
        [PropertyDescription(FieldName = "FAX", Label = "Fax")] public string Fax { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_SPECIALTY_ID", Label = "Specialty")] public int? ProviderSpecialtyId { get; set; }
        [PropertyDescription(FieldName = "IS_PCP", Label = "Is PCP?")] public bool? IsPcp { get; set; }
        [PropertyDescription(FieldName = "CAN_FINALIZE", Label = "Can Finalize?")] public bool? CanFinalize { get; set; }
        [PropertyDescription(FieldName = "NPI", Label = "NPI")] public string Npi { get; set; }
        [PropertyDescription(FieldName = "MEDICAL_LICENSE")] public string MedicalLicense { get; set; }
        [PropertyDescription(FieldName = "UPIN", Label = "UPIN")] public string Upin { get; set; }
        [PropertyDescription(FieldName = "GENDER", Label = "Gender")] public UserGender? Gender { get; set; }
        [PropertyDescription(FieldName = "GLOBAL_RESTRICTED_ACCESS", Label = "Global Restricted Access")] public bool? GlobalRestrictedAccess { get; set; }
        [PropertyDescription(FieldName = "EPCS_AUTHORIZED", Label = "EPCS Authorized")] public bool? EpcsAuthorized { get; set; }
        [PropertyDescription(FieldName = "TORSA_NIA", Label = "TorsaNia")] public bool? TorsaNia { get; set; }
        [PropertyDescription(FieldName = "EMERGENCY_ROLE_ID", Label = "Emergency Role Id")] public int? EmergencyRoleId { get; set; }
        [PropertyDescription(FieldName = "ENABLED_EMERGENCY_ACCESS", Label = "Enable Emergency Access")] public bool? EnabledEmergencyAccess { get; set; }
        [PropertyDescription(FieldName = "GLOBAL_RESTRICTED_ACC_EMERG", Label = "Global Restricted Access During Emergency Access")] public bool? GlobalRestrictedAccEmerg { get; set; }
        [PropertyDescription(FieldName = "LICENSE_EXPIRATION", Label = "License Expiration")] public DateTime? LicenseExpiration { get; set; }
        [PropertyDescription(FieldName = "DEA_EXPIRATION", Label = "Dea Expiration")] public DateTime? DeaExpiration { get; set; }
    }
}
