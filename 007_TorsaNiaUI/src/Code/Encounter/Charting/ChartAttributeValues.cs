/*
 * String constants that chart note HTML carries in its attributes. ChartNoteCommandFactory matches
 * the cmd attribute against the action values to choose a command, and ChartNoteHelper compares
 * class and flag attributes against the element names and True. Each value must match the markup
 * exactly, which is why some differ from their member names, such as ManageProcedures being
 * "manage_proc".
 */
namespace TorsaNia.UI.Code.Encounter.Charting
{
    public static class ChartAttributeValues
    {
        /// <summary>
        /// Each value in this group maps to a parameterless manage command in
        /// ChartNoteCommandFactory.
        /// </summary>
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

        /// <summary>
        /// Edit, delete and remove actions here need a numeric Arg attribute next to the cmd
        /// attribute. Add and result actions do not.
        /// </summary>
        public const string AddPPD = "add_ppd";
        public const string AssociateInjury = "associate_injury";
        public const string RemoveInjury = "remove_injury";
        public const string ResultPPD = "result_ppd";
        public const string EditPPD = "edit_ppd";
        public const string DeletePPD = "delete_ppd";
        /// <summary>
        /// ChartNoteHelper treats an entry area as locked only when its locked attribute equals
        /// True exactly.
        /// </summary>
        public const string True = "true";
        public const string False = "false";
        public const string On = "on";
        public const string Off = "off";

        /// <summary>
        /// EditVital and DeleteVital also read the record number from the Arg attribute.
        /// </summary>
        public const string NewVital = "new_vital";
        public const string EditVital = "edit_vital";
        public const string DeleteVital = "delete_vital";
        public const string RefreshVitals = "refresh_vitals";

        public const string EditFormObject = "edit_object";

        public const string SetFormObjectValue = "set_object_value";

        /// <summary>
        /// Routes to the lock command, which reads the parent element's HTML instead of the clicked
        /// node.
        /// </summary>
        public const string LockEntryArea = "lock_entry_area";
        public const string ChangeProvider = "change_provider";

        /// <summary>
        /// Class attribute values that name structural elements of a note. PartTitle identifies a
        /// part's heading, and LockMsgHolder marks where a lock message sits.
        /// </summary>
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
        /// <summary>
        /// These are static fields rather than const, so they can be reassigned at run time and
        /// cannot be used as switch case labels.
        /// </summary>
        public static string EntryAreaBeforeTag = "EntryAreaBeforeTag";
        public static string EntryAreaAfterTag = "EntryAreaAfterTag";
        public static string EntryAreaContentTag = "EntryAreaContentTag";
        public static string InlineAddendum = "InlineAddendum";
        public static string InlineAddendumOldText = "InlineAddendumOldText";
        public static string InlineAddendumNewInfo = "InlineAddendumNewInfo";
        public static string InlineAddendumNewText = "InlineAddendumNewText";
        public static string InlineAddendumSignature = "InlineAddendumSignature";


    }
}
