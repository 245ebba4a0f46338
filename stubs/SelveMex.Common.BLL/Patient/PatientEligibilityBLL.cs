// Stand-in for the framework's patient eligibility record (PATIENT_ELIGIBILITY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ELIGIBILITY", FriendlyName = "Patient Eligibility")]
    public class PatientEligibilityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ELIGIBILITY_ID", Label = "Patient Eligibility ID")] public int? PatientEligibilityId { get; set; }
        [PropertyDescription(FieldName = "ELIGIBILITY_ID", Required = true, Label = "Eligibility")] public int? EligibilityId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string PatientId = "PATIENT_ID";
        }
    }
}
