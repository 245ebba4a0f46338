// Stand-in for the framework's patient problem record (PATIENT_PROBLEM).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM", FriendlyName = "Patient Problem")]
    public partial class PatientProblemBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID", Label = "Problem ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "SOURCE_TYPE", Required = true, Label = "Source Type")] public ProblemSource? SourceType { get; set; }
        [PropertyDescription(FieldName = "ORIG_PROBLEM_ACTIVITY_ID", Label = "Original Activity")] public int? OrigProblemActivityId { get; set; }
        [PropertyDescription(FieldName = "ORIG_PROBLEM_SEVERITY_ID", Label = "Original Severity")] public int? OrigProblemSeverityId { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_ACTIVITY_ID", Label = "Activity")] public int? ProblemActivityId { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_SEVERITY_ID", Label = "Severity")] public int? ProblemSeverityId { get; set; }
        [PropertyDescription(FieldName = "ACTIVITY_TEXT", Label = "Activity")] public string ActivityText { get; set; }
        [PropertyDescription(FieldName = "ORIG_ACTIVITY_TEXT", Label = "Original Activity")] public string OrigActivityText { get; set; }
        [PropertyDescription(FieldName = "SEVERITY_TEXT", Label = "Severity")] public string SeverityText { get; set; }
        [PropertyDescription(FieldName = "ORIG_SEVERITY_TEXT", Label = "Original Severity")] public string OrigSeverityText { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_TYPE", Label = "Diagnostic Code Type")] public DiagnosticCodeType? DiagnosticCodeType { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_TYPE_DISPLAY", Label = "Diagnostic Code Type")] public string DiagnosticCodeTypeDisplay { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Label = "Diagnostic Code ID")] public int? DiagnosticCodeId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SOURCE_CODE", MaxLength = 200, Label = "Source Code")] public string SourceCode { get; set; }
        [PropertyDescription(FieldName = "DSM_IV", Label = "DSMIV")] public bool? DsmIv { get; set; }
        [PropertyDescription(FieldName = "AXIS", Label = "AXIS")] public DSMIVAxis? Axis { get; set; }
        [PropertyDescription(FieldName = "STATUS", Required = true, Label = "Status")] public ProblemStatus? Status { get; set; }
        [PropertyDescription(FieldName = "ORIG_SOURCE_TYPE", Label = "Original Source Type")] public ProblemSource? OrigSourceType { get; set; }
        [PropertyDescription(FieldName = "ORIG_DESCRIPTION", MaxLength = 2000, Label = "Original Description")] public string OrigDescription { get; set; }
        [PropertyDescription(FieldName = "ORIG_SOURCE_CODE", MaxLength = 200, Label = "Original Source Code")] public string OrigSourceCode { get; set; }
        [PropertyDescription(FieldName = "ORIG_DSM_IV", Label = "Original DSM-IV")] public bool? OrigDsmIv { get; set; }
        [PropertyDescription(FieldName = "ORIG_AXIS", Label = "Original Axis")] public DSMIVAxis? OrigAxis { get; set; }
        [PropertyDescription(FieldName = "ORIG_STATUS", Label = "Original Status")] public ProblemStatus? OrigStatus { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "ORIG_DIAGNOSTIC_CODE_ID", Label = "Original Diagnostic Code ID")] public int? OrigDiagnosticCodeId { get; set; }
        public BindingListCachedDelete<PatientProblemRadiologyBLL> AllPatientProblemRadiologies => Children<PatientProblemRadiologyBLL>("PATIENT_PROBLEM_ID");
        public BindingListCachedDelete<PatientProblemOutMedBLL> AllPatientProblemOutsideMedications => Children<PatientProblemOutMedBLL>("PATIENT_PROBLEM_ID");
        public BindingListCachedDelete<PatientProblemMedicationBLL> AllPatientProblemMedications => Children<PatientProblemMedicationBLL>("PATIENT_PROBLEM_ID");
        public BindingListCachedDelete<PatientProblemLabBLL> AllPatientProblemLabs => Children<PatientProblemLabBLL>("PATIENT_PROBLEM_ID");
        public BindingListCachedDelete<PatientProblemEncounterBLL> AllPatientProblemEncounters => Children<PatientProblemEncounterBLL>("PATIENT_PROBLEM_ID");
    }
}
