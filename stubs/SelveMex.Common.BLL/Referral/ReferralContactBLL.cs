// Stand-in for the framework's referral contact record (REFERRAL_CONTACT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_CONTACT", FriendlyName = "Referral Contact")]
    public class ReferralContactBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_CONTACT_ID", Label = "Referral Contact ID")] public int? ReferralContactId { get; set; }
        [PropertyDescription(FieldName = "CREATE_DATE_WITH_TIME", Label = "Create Date")] public DateTime? CreateDateWithTime { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Required = true, Label = "Referral Outbound")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_CONTACT_TYPE_ID", Required = true, Label = "Referral Contact Type")] public int? ReferralContactTypeId { get; set; }
    }
}
