// Stand-in for the framework's patient plan record (PATIENT_PLAN).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_PLAN", FriendlyName = "Patient Plan")]
    public partial class PatientPlanBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan ID")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "PLAN_NAME", Label = "Plan Name")] public string PlanName { get; set; }
        [PropertyDescription(FieldName = "PLAN_ID", Required = true, Label = "Plan")] public int? PlanId { get; set; }
        [PropertyDescription(FieldName = "GUARANTOR_ID", Required = true, Label = "Guarantor")] public int? GuarantorId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "INSURED_INSID", MaxLength = 40, Label = "Insured ID")] public string InsuredInsid { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INSID", MaxLength = 40, Label = "Patient ID")] public string PatientInsid { get; set; }
        [PropertyDescription(FieldName = "GROUP_NUMBER", MaxLength = 40, Label = "Group Number")] public string GroupNumber { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "PRIORITY", Label = "Priority")] public decimal? Priority { get; set; }
        [PropertyDescription(FieldName = "SUBCODE", MaxLength = 20, Label = "Subcode")] public string Subcode { get; set; }
        [PropertyDescription(FieldName = "PREMIUM", Label = "Premium")] public decimal? Premium { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "LAST_VERIFY_DATE", Label = "Last Verify Date")] public DateTime? LastVerifyDate { get; set; }
        [PropertyDescription(FieldName = "LAST_VERIFY_RESULT", Label = "Last Verify Result")] public string LastVerifyResult { get; set; }
        [PropertyDescription(FieldName = "COPAY_AMOUNT", Label = "Copay Amount")] public decimal? CopayAmount { get; set; }
    }
}
