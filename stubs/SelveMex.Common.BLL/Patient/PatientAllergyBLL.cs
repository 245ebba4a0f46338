// Stand-in for the framework's patient allergy record (PATIENT_ALLERGY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ALLERGY", FriendlyName = "Patient Allergy")]
    public partial class PatientAllergyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ALLERGY_ID", Label = "Patient Allergy ID")] public int? PatientAllergyId { get; set; }
        [PropertyDescription(FieldName = "ALLERGY_TYPE", Required = true, Label = "Allergy Type")] public AllergyType? AllergyType { get; set; }
        [PropertyDescription(FieldName = "REACTION_SEVERITY", Label = "Reaction Severity")] public string ReactionSeverity { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "HICSEQNO", Label = "Ingredient ID")] public int? Hicseqno { get; set; }
        [PropertyDescription(FieldName = "MNID", Label = "Drug Name ID")] public int? Mnid { get; set; }
        [PropertyDescription(FieldName = "AGID", Label = "Allergen Group ID")] public int? Agid { get; set; }
        [PropertyDescription(FieldName = "REACTION", Label = "Reaction")] public string Reaction { get; set; }
        [PropertyDescription(FieldName = "SOURCE", MaxLength = 100, Label = "Source")] public string Source { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_ONSET", MaxLength = 50, Label = "Onset")] public string DateOfOnset { get; set; }
        [PropertyDescription(FieldName = "INACTIVE_REASON", MaxLength = 100, Label = "Inactive Reason")] public string InactiveReason { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "REACTION_TYPE", Required = true, Label = "Reaction Type")] public ReactionType? ReactionType { get; set; }
        [PropertyDescription(FieldName = "REACTION_SEVERITY_ID", Label = "Reaction Severity Id")] public int? ReactionSeverityId { get; set; }
    }
}
