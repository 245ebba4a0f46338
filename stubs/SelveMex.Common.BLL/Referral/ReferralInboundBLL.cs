// Stand-in for the framework's referral inbound record (REFERRAL_INBOUND).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_INBOUND", FriendlyName = "Referral Inbound")]
    public class ReferralInboundBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_INBOUND_ID", Label = "Inbound Referral ID")] public int? ReferralInboundId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Required = true, Label = "Outside Provider")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_DATE", Required = true, Label = "Referral Date")] public DateTime? ReferralDate { get; set; }
        [PropertyDescription(FieldName = "AUTHORIZATION", MaxLength = 200, Label = "Authorization")] public string Authorization { get; set; }
        [PropertyDescription(FieldName = "AUTHORIZATION_REQUIRED", Required = true, Label = "Authorization Required")] public bool? AuthorizationRequired { get; set; }
        [PropertyDescription(FieldName = "VALIDATED", Required = true, Label = "Validated")] public bool? Validated { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
