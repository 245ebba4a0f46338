// Stand-in for the framework's referral inbound view (the REFERRAL_INBOUND_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_INBOUND_VIEW", KeyField = "REFERRAL_INBOUND_ID", FriendlyName = "Referral Inbound View", DataAudited = false)]
    public class ReferralInboundView : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID", Label = "Inbound Referral Id")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_FRIENDLY_NAME", Label = "Outside Provider")] public string OutsideProviderFriendlyName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment Id")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "VALIDATED", Label = "Validated")] public bool? Validated { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "AUTHORIZATION", Label = "Authorization")] public string Authorization { get; set; }
        [PropertyDescription(FieldName = "AUTHORIZATION_REQUIRED", Label = "Auth. Req'd")] public bool? AuthorizationRequired { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_DATE", Label = "Date")] public DateTime? ReferralDate { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY_TEXT", Label = "Specialty")] public string SpecialtyText { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROVIDER", Label = "Appt. Provider")] public string PrimaryProvider { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_DATE", Label = "Appt. Date")] public string AppointmentDate { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "GROUP_AND_DISPLAY_NAME", Label = "Outside Provider")] public string GroupAndDisplayName { get; set; }
        [PropertyDescription(FieldName = "NPI", Label = "NPI")] public string Npi { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_LAST_NAME", Label = "Last Name")] public string OutsideProviderLastName { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_FIRST_NAME", Label = "First Name")] public string OutsideProviderFirstName { get; set; }
        [PropertyDescription(FieldName = "GROUP_NAME", Label = "Group")] public string GroupName { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
