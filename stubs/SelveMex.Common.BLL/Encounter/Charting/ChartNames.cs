// Stand-in for the framework's chart note names: the attributes, values and element ids of the chart HTML, as the UI's Code/Encounter/Charting holds them.
namespace SelveMex.Common.BLL.Encounter.Charting
{
    public static class ChartAttributeNames
    {
        public const string IsForm = "isForm";
        public const string Src = "src";
        public const string CanEdit = "canEdit";
        public const string ContentEditable = "contenteditable";
        public const string Unselectable = "unselectable";
        public const string ChartImage = "chartimage";
        public const string FormObjectImage = "formobjectimage";
        public const string Cmd = "cmd";
        public const string Arg = "arg";
        public const string Arg2 = "arg2";
        public const string Visible = "visible";
        public const string Class = "class";
        public const string Locked = "locked";
        public const string LockedBy = "lockedby";
        public const string AssoicateTag = "associatetag";
        public const string Style = "style";
    }

    public static class ChartAttributeValues
    {
        public const string ManageRadiology = "manage_radiology";
        public const string ManageAllergies = "manage_allergies";
        public const string ManageImmunizations = "manage_immunizations";
        public const string ManageLabs = "manage_labs";
        public const string ManageMedications = "manage_medications";
        public const string ManageOutboundReferrals = "manage_outbound_referrals";
        public const string ManageCurrentMedications = "manage_current_medications";
        public const string ManageProcedures = "manage_proc";
        public const string ManageDiag = "manage_diag";
        public const string ManageDSMIVDiag = "manage_dsmivdiag";
        public const string ManageHealthReource = "manage_healthresource";
        public const string ManageProblemHistory = "manage_problem_history";
        public const string AddPPD = "add_ppd";
        public const string AssociateInjury = "associate_injury";
        public const string RemoveInjury = "remove_injury";
        public const string ResultPPD = "result_ppd";
        public const string EditPPD = "edit_ppd";
        public const string DeletePPD = "delete_ppd";
        public const string True = "true";
        public const string False = "false";
        public const string On = "on";
        public const string Off = "off";
        public const string NewVital = "new_vital";
        public const string EditVital = "edit_vital";
        public const string DeleteVital = "delete_vital";
        public const string RefreshVitals = "refresh_vitals";
        public const string EditFormObject = "edit_object";
        public const string SetFormObjectValue = "set_object_value";
        public const string LockEntryArea = "lock_entry_area";
        public const string ChangeProvider = "change_provider";
        public const string CommandLink = "CommandLink";
        public const string Part = "Part";
        public const string PartTitle = "PartTitle";
        public const string Section = "Section";
        public const string SectionTitle = "SectionTitle";
        public const string Content = "Content";
        public const string SubForm = "SubForm";
        public const string FormObject = "FormObject";
        public const string FormObjectLink = "FormObjectLink";
        public const string FormObjectRadioItem = "FormObjectRadioItem";
        public const string FormObjectCheckbox = "FormObjectCheckbox";
        public const string FormObjectMultiSelectItem = "FormObjectMultiSelectItem";
        public const string EntryAreaLockHolder = "EntryAreaLockHolder";
        public const string LockMsgHolder = "LockMsgHolder";
        public const string EntryAreaBeforeTag = "EntryAreaBeforeTag";
        public const string EntryAreaAfterTag = "EntryAreaAfterTag";
        public const string EntryAreaContentTag = "EntryAreaContentTag";
        public const string InlineAddendum = "InlineAddendum";
        public const string InlineAddendumOldText = "InlineAddendumOldText";
        public const string InlineAddendumNewInfo = "InlineAddendumNewInfo";
        public const string InlineAddendumNewText = "InlineAddendumNewText";
        public const string InlineAddendumSignature = "InlineAddendumSignature";
    }

    public static class ChartElementIds
    {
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
        public const string NotePrefix = "Note_";
        public const string FormPrefix = "Form_";
        public const string FormObjectValuePrefix = "FOV_";
    }
}
