// Stand-in for the framework's plan record (PLAN).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Financial
{
    [ClassDescription(TableName = "PLAN", FriendlyName = "Plan")]
    public class PlanBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PLAN_ID", Label = "Plan ID")] public int? PlanId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ADDRESS1", MaxLength = 55, Label = "Address 1")] public string Address1 { get; set; }
        [PropertyDescription(FieldName = "ADDRESS2", MaxLength = 55, Label = "Address 2")] public string Address2 { get; set; }
        [PropertyDescription(FieldName = "CITY", MaxLength = 30, Label = "City")] public string City { get; set; }
        [PropertyDescription(FieldName = "STATE_ID", Label = "State")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "ZIP_CODE", MaxLength = 9, Label = "Zip Code")] public string ZipCode { get; set; }
        [PropertyDescription(FieldName = "PHONE", MaxLength = 20, Label = "Phone")] public string Phone { get; set; }
        [PropertyDescription(FieldName = "FAX", MaxLength = 20, Label = "Fax")] public string Fax { get; set; }
        [PropertyDescription(FieldName = "CONTACT_USER_ID", Label = "Contact")] public int? ContactUserId { get; set; }
        [PropertyDescription(FieldName = "PLAN_TYPE", Required = true, Label = "Plan Type")] public PlanType? PlanType { get; set; }
        [PropertyDescription(FieldName = "COVERAGE_TYPE", Label = "Coverage Type")] public CoverageType? CoverageType { get; set; }
        [PropertyDescription(FieldName = "SUBCODE", MaxLength = 80, Label = "Subcode")] public string Subcode { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "PREMIUM", Label = "Premium")] public decimal? Premium { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "PLAN_ID_NUMBER", MaxLength = 80, Label = "Plan ID Number")] public string PlanIdNumber { get; set; }
        [PropertyDescription(FieldName = "INST_PIN", MaxLength = 80, Label = "Inst Pin")] public string InstPin { get; set; }
        [PropertyDescription(FieldName = "INST_GROUP", MaxLength = 80, Label = "Institution Group")] public string InstGroup { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", MaxLength = 20, Label = "Interface ID")] public string InterfaceId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "FEE_SCHEDULE_ID", Required = true, Label = "Fee Schedule")] public int? FeeScheduleId { get; set; }
        [PropertyDescription(FieldName = "FORMULARY_ID", Label = "Formulary ID")] public int? FormularyId { get; set; }
        [PropertyDescription(FieldName = "USE_PAT_ELIG_PLAN", Required = true, Label = "Use Patient Eligibility Plan")] public bool? UsePatEligPlan { get; set; }
        [PropertyDescription(FieldName = "AUTO_BURSAR", Required = true, Label = "Auto Bursar")] public bool? AutoBursar { get; set; }
        [PropertyDescription(FieldName = "SUBMIT_CLAIMS", Required = true, Label = "Submit Claims")] public bool? SubmitClaims { get; set; }
        [PropertyDescription(FieldName = "CMS_CLAIM_SETUP_ID", Label = "CMS Claim Setup")] public int? CmsClaimSetupId { get; set; }
        [PropertyDescription(FieldName = "ECLAIM_SETUP_ID", Label = "E-Claim Setup Id")] public int? EclaimSetupId { get; set; }
        [PropertyDescription(FieldName = "SECONDARY", Required = true, Label = "Secondary")] public bool? Secondary { get; set; }
        [PropertyDescription(FieldName = "BENEFITS_MAX", Label = "Benefits Maximum")] public decimal? BenefitsMax { get; set; }
        [PropertyDescription(FieldName = "DENTAL_CLAIM_SETUP_ID", Label = "Dental Claim Setup")] public int? DentalClaimSetupId { get; set; }
        [PropertyDescription(FieldName = "VERIFICATION_CODE", MaxLength = 20, Label = "Verification Code")] public string VerificationCode { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_LAB_INTERFACE_ID", Label = "Default Lab Interface Id")] public int? DefaultLabInterfaceId { get; set; }
    }
}
