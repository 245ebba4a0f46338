// Stand-in for the framework's diagnosis record (DIAGNOSIS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "DIAGNOSIS", FriendlyName = "Diagnosis")]
    public partial class DiagnosisBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DIAGNOSIS_ID", Label = "Diagnosis ID")] public int? DiagnosisId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Required = true, Label = "Diagnosis Code ID")] public int? DiagnosticCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 40, Label = "Diagnosis Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "CODING_USER_ID", Required = true, Label = "Coding User ID")] public int? CodingUserId { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "AXIS", Label = "Axis")] public DSMIVAxis? Axis { get; set; }
        [PropertyDescription(FieldName = "CERTAINTY", Label = "Certainty")] public DiagnosisCertainty? Certainty { get; set; }
        [PropertyDescription(FieldName = "SPECIFIERS", MaxLength = 2000, Label = "Specifiers")] public string Specifiers { get; set; }
        [PropertyDescription(FieldName = "NOTE", MaxLength = 2000, Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "GAF_SCORE_CURRENT", Label = "GAF Score Current")] public int? GafScoreCurrent { get; set; }
        [PropertyDescription(FieldName = "GAF_SCORE_LONG_TERM", Label = "GAF Score Long Term")] public int? GafScoreLongTerm { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_INCLUDE_ON_CLAIMS", Label = "Do not include on Claims")] public bool? DoNotIncludeOnClaims { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_SEQ", Required = true, Label = "Encounter Sequence")] public int? EncounterSeq { get; set; }
        [PropertyDescription(FieldName = "AXIS_IV_PROBLEM_TEXT")] public string AxisIVProblemText { get; set; }

        /// <summary>The type of the diagnosis code given (ICD-10, DSM...).</summary>
        public DiagnosticCodeType? DiagnosticCodeType => DiagnosticCodeId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<Lookup.DiagnosticCodeBLL>(DiagnosticCodeId.Value)?.DiagnosticCodeType : null;
    }
}
