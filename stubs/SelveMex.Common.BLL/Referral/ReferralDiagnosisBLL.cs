// Stand-in for the framework's referral diagnosis record (REFERRAL_DIAGNOSIS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_DIAGNOSIS", FriendlyName = "Referral Diagnosis")]
    public class ReferralDiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_DIAGNOSIS_ID", Label = "Referral Diagnosis ID")] public int? ReferralDiagnosisId { get; set; }
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Required = true, Label = "Outbound Referral ID")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Required = true, Label = "Diagnostic Code ID")] public int? DiagnosticCodeId { get; set; }
        [PropertyDescription(FieldName = "SEQUENCE", Required = true, Label = "Sequence")] public int? Sequence { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 8, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
    }
}
