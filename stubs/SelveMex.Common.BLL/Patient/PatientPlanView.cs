// Stand-in for the framework's patient plan view (the PATIENT_PLAN_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_PLAN_VIEW", KeyField = "PATIENT_PLAN_ID", FriendlyName = "Patient Plan View", DataAudited = false)]
    public class PatientPlanView : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan Id")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PLAN_TYPE", Label = "Plan Type")] public PlanType? PlanType { get; set; }
        [PropertyDescription(FieldName = "PLAN_ID", Label = "Plan Id")] public int? PlanId { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "PRIORITY", Label = "Priority")] public decimal? Priority { get; set; }
        [PropertyDescription(FieldName = "COVERAGE_TYPE", Label = "Coverage Type")] public CoverageType? CoverageType { get; set; }
        [PropertyDescription(FieldName = "GROUP_NUMBER", Label = "Group Number")] public string GroupNumber { get; set; }
        [PropertyDescription(FieldName = "GUARANTOR_NAME", Label = "Guarantor Name")] public string GuarantorName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INSID", Label = "Patient Insid")] public string PatientInsid { get; set; }
        [PropertyDescription(FieldName = "INSURED_INSID", Label = "InsuredInsid")] public string InsuredInsid { get; set; }
        [PropertyDescription(FieldName = "SUMMARY_PLAN_INFO", Label = "Summary Plan Info")] public string SummaryPlanInfo { get; set; }
        [PropertyDescription(FieldName = "GUARANTOR_RELATIONSHIP", Label = "Guarantor Relationship")] public Relationship? GuarantorRelationship { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Has Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "ACTUAL_PRIORITY", Label = "Actual Priority")] public decimal? ActualPriority { get; set; }
        [PropertyDescription(FieldName = "PROCESSING_ORDER", Label = "Processing Order")] public int? ProcessingOrder { get; set; }
    }
}
