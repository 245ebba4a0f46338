/*
 * Holds constant string identifiers for chart sections and parts, plus a suffix and prefixes for
 * building further ids. Section ids end in "Section", while part ids use bare names.
 */
namespace TorsaNia.UI.Code.Encounter.Charting;

public static class ChartElementIds
{
    /// <summary>
    /// The section id "DemographicSection" differs from the part id "Demographics", so the two are
    /// not interchangeable.
    /// </summary>
    public const string DemographicSectionID = "DemographicSection";
    public const string SubjectiveSectionID = "SubjectiveSection";
    public const string AssessmentSectionID = "AssessmentSection";
    public const string ObjectiveSectionID = "ObjectiveSection";
    public const string PlanSectionID = "PlanSection";
    public const string SignOffSectionID = "SignOffSection";
    public const string AddendumSectionID = "AddendumSection";
    public const string DemographicPartID = "Demographics";
    public const string EncounterPartID = "EncounterInfo";
    public const string VitalsPartID = "Vitals";
    public const string AllergiesPartID = "Allergies";
    public const string ProblemReviewPartID = "ProblemReview";
    public const string ChiefComplaintPartID = "ChiefComplaint";
    public const string ChartTitleID = "ChartTitle";
    public const string DiagnosisPartID = "Diagnosis";
    public const string DSMIVDiagnosisPartID = "DSMIVDiagnosis";
    public const string NursesNotePartID = "NursesNote";
    /// <summary>
    /// This is a suffix: appended after VitalsPartID, it gives "Vitals_Content".
    /// </summary>
    public const string ContentSuffix = "_Content";
    public const string ProceduresPartID = "Procedures";
    public const string LabsPartID = "Labs";
    public const string MedicationsPartID = "Medications";
    public const string CurrentMedicationsPartID = "CurrentMedications";
    public const string ImmunizationsPartID = "Immunizations";
    public const string RadOrdersPartID = "Radiology";
    public const string HealthResourcePartID = "HealthResource";
    public const string PPDPartID = "PPD";
    public const string InjuryPartID = "Injury";
    public const string OutboundReferralsPartID = "OutboundReferrals";
    /// <summary>
    /// The three prefixes below are strings that go in front of another value. For example, "Note_"
    /// followed by 12 gives "Note_12".
    /// </summary>
    public const string NotePrefix = "Note_";
    public const string FormPrefix = "Form_";
    public const string FormObjectValuePrefix = "FOV_";
}
