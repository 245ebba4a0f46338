// Stand-in for the framework's patient eligibility view (the PATIENT_ELIGIBILITY_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ELIGIBILITY_VIEW", KeyField = "PATIENT_ELIGIBILITY_ID", FriendlyName = "Patient Eligibility View", DataAudited = false)]
    public class PatientEligibilityView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ELIGIBILITY_ID", Label = "Patient Eligibility Id")] public int? PatientEligibilityId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ELIG_NAME", Label = "Elig. Name")] public string EligName { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "ELIGIBILITY_ID", Label = "Eligibility Id")] public int? EligibilityId { get; set; }
        [PropertyDescription(FieldName = "ELIG_NOTE", Label = "Elig. Note")] public string EligNote { get; set; }
        [PropertyDescription(FieldName = "ELIG_ACTIVE", Label = "Elig. Active")] public bool? EligActive { get; set; }
        [PropertyDescription(FieldName = "PLAN_NAME", Label = "Plan Name")] public string PlanName { get; set; }
    }
}
