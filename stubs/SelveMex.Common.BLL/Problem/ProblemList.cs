// Stand-in for the framework's problem list: the records a patient's list shows (problems, histories,
// outside medications, allergies) with their text and tool tips, the list's folders and their
// default layout, the reviews of each folder, the medications ordered for the patient, and the
// records a problem is linked to.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Problem
{
    /// <summary>A record the problem list shows: its text and the tool tip with its details.</summary>
    public interface IProblemListItem
    {
        string Description { get; }

        string GetDetailedToolTip();
    }

    /// <summary>Joins the labelled details that have a value, one a line.</summary>
    internal static class ToolTip
    {
        public static string Of(params (string Label, object Value)[] details)
        {
            var sb = new StringBuilder();
            foreach (var (label, value) in details)
            {
                string text = value is DateTime d ? d.ToShortDateString() : value is Enum e ? EnumDescConverter.GetEnumDescription(e) : value?.ToString();
                if (!string.IsNullOrEmpty(text))
                    sb.AppendLine(label + ": " + text);
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>The text with its date in front, as the history sections list them.</summary>
        public static string Dated(string date, string description) =>
            string.IsNullOrEmpty(date) ? description : date + " " + description;
    }

    public partial class PatientProblemBLL : IProblemListItem
    {
        /// <summary>A problem the patient still has: active or chronic.</summary>
        public bool? Active => Status != ProblemStatus.Inactive;

        public override string ToString() => Description;

        public string GetDetailedToolTip() => ToolTip.Of(("Problem", Description), ("Code", SourceCode), ("Status", Status),
            ("Activity", ActivityText), ("Severity", SeverityText), ("Note", Note), ("Added", CreateDate), ("By", CreateUser));
    }

    public partial class PatientFamilyHistoryBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(FamilyHistoryDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Date", FamilyHistoryDate), ("Description", Description), ("Relations", Relations), ("Note", Note));
    }

    public partial class PatientHospitalizationBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(StartDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Start", StartDate), ("End", EndDate), ("Description", Description), ("Physician", Physician),
            ("Institution", Institution), ("Address", Address), ("Note", Note));
    }

    public partial class PatientObgynHistoryBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(ObgynDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Date", ObgynDate), ("Description", Description), ("Physician", Physician),
            ("Institution", Institution), ("Note", Note));
    }

    public partial class PatientSocialHistoryBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(StartDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Start", StartDate), ("End", EndDate), ("Description", Description), ("Note", Note));
    }

    public partial class PatientSurgeryBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(SurgeryDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Date", SurgeryDate), ("Description", Description), ("Physician", Physician),
            ("Institution", Institution), ("Note", Note));
    }

    public partial class PatientTraumaBLL : IProblemListItem
    {
        public override string ToString() => ToolTip.Dated(TraumaDate, Description);

        public string GetDetailedToolTip() => ToolTip.Of(("Date", TraumaDate), ("Description", Description), ("Physician", Physician),
            ("Institution", Institution), ("Note", Note));
    }

    /// <summary>A folder of the problem list: its place, whether it is open, and the folders in it.</summary>
    [Serializable]
    public class ProblemListFolder
    {
        public ProblemListFolderType FolderType { get; set; }

        public decimal VisibleIndex { get; set; }

        public bool Open { get; set; }

        public List<ProblemListFolder> Children { get; set; } = new List<ProblemListFolder>();
    }

    /// <summary>The folders of the problem list as a user lays them out (the ProblemListLayout preference).</summary>
    [Serializable]
    public class ProblemListFolderCollection : List<ProblemListFolder>
    {
        /// <summary>Problems (active, chronic, inactive), allergies, medications (current, inactive) and the histories.</summary>
        public static ProblemListFolderCollection GetDefault()
        {
            var folders = new ProblemListFolderCollection();
            decimal index = 0;
            ProblemListFolder Folder(ProblemListFolderType type, params ProblemListFolderType[] children) => new ProblemListFolder
            {
                FolderType = type,
                VisibleIndex = index++,
                Open = true,
                Children = children.Select(c => new ProblemListFolder { FolderType = c, VisibleIndex = index++, Open = true }).ToList(),
            };
            folders.Add(Folder(ProblemListFolderType.All, ProblemListFolderType.ActiveProblems, ProblemListFolderType.Archived, ProblemListFolderType.InactiveProblems));
            folders.Add(Folder(ProblemListFolderType.Allergies));
            folders.Add(Folder(ProblemListFolderType.OrderedMedications, ProblemListFolderType.CurrentOutside, ProblemListFolderType.HistoricalOutside));
            folders.Add(Folder(ProblemListFolderType.Hospitalizations));
            folders.Add(Folder(ProblemListFolderType.Trauma));
            folders.Add(Folder(ProblemListFolderType.SocialHistory));
            folders.Add(Folder(ProblemListFolderType.FamilyHistory));
            folders.Add(Folder(ProblemListFolderType.Surgeries));
            folders.Add(Folder(ProblemListFolderType.OBGYN));
            return folders;
        }
    }

    /// <summary>A review of one folder of a patient's problem list (PATIENT_PROBLEM_REVIEW_HISTORY_VIEW).</summary>
    [ClassDescription(TableName = "PATIENT_PROBLEM_REVIEW_HISTORY_VIEW", KeyField = "PROBLEM_REVIEW_HISTORY_ID", FriendlyName = "Problem Review", DataAudited = false)]
    public class PatientProblemReviewHistoryView : EntityBase
    {
        [PropertyDescription(FieldName = "PROBLEM_REVIEW_HISTORY_ID", Label = "Review Id")] public int? ProblemReviewHistoryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "REVIEWER_ID", Label = "Reviewer Id")] public int? ReviewerId { get; set; }
        [PropertyDescription(FieldName = "REVIEWER_DISPLAY_NAME", Label = "Reviewed By")] public string ReviewerDisplayName { get; set; }
        [PropertyDescription(FieldName = "REVIEW_DATE", Label = "Reviewed")] public DateTime? ReviewDate { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_REVIEW_TYPE", Label = "Review Type")] public ProblemReviewType? ProblemReviewType { get; set; }
    }

    public class PatientProblemReviewHistoryViewSvc : ViewSvcBase<PatientProblemReviewHistoryView>
    {
        public PatientProblemReviewHistoryViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's reviews, the latest first.</summary>
        public List<PatientProblemReviewHistoryView> GetForPatient(int patientId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patientId);
            return Search("REVIEW_DATE DESC, PROBLEM_REVIEW_HISTORY_ID DESC", preds);
        }
    }

    /// <summary>A record linked to a patient problem (PROBLEM_LINKED_ITEM_VIEW, one row a link).</summary>
    [ClassDescription(TableName = "PROBLEM_LINKED_ITEM_VIEW", KeyField = "PROBLEM_LINKED_ITEM_KEY", FriendlyName = "Problem Linked Item", DataAudited = false)]
    public class ProblemLinkedItemView : EntityBase
    {
        /// <summary>The link's id and type in one (id * 10 + type), which no two rows share.</summary>
        [PropertyDescription(FieldName = "PROBLEM_LINKED_ITEM_KEY")] public int? ProblemLinkedItemKey { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "LINKED_ITEM_DATE", Label = "Date")] public DateTime? LinkedItemDate { get; set; }
        [PropertyDescription(FieldName = "LINKED_ITEM_TYPE", Label = "Linked Item Type")] public ProblemLinkedItemType? LinkedItemType { get; set; }
        [PropertyDescription(FieldName = "ITEM_LINK_ID", Label = "Item Link Id")] public int? ItemLinkId { get; set; }
        [PropertyDescription(FieldName = "LINKED_ITEM_ID", Label = "Linked Item Id")] public int? LinkedItemId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID", Label = "Patient Problem Id")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "LINKED_ITEM_CREATE_DATE", Label = "Create Date")] public DateTime? LinkedItemCreateDate { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
    }

    public class ProblemLinkedItemViewSvc : ViewSvcBase<ProblemLinkedItemView>
    {
        public ProblemLinkedItemViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The records linked to the problem, the latest first.</summary>
        public List<ProblemLinkedItemView> GetByPatientProblemId(int patientProblemId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_PROBLEM_ID", patientProblemId);
            return Search("LINKED_ITEM_DATE DESC", preds);
        }

        /// <summary>The link record (PatientProblemEncounterBLL, ...Lab..., ...) of the type with the id; null for none.</summary>
        public EntityBase GetItemLink(ProblemLinkedItemType linkedItemType, int? itemLinkId)
        {
            if (itemLinkId == null)
                return null;
            var preds = new SearchHelper();
            switch (linkedItemType)
            {
                case ProblemLinkedItemType.Encounter:
                    preds.AddPredicate("PATIENT_PROBLEM_ENCOUNTER_ID", itemLinkId);
                    return Search<PatientProblemEncounterBLL>("", preds).FirstOrDefault();
                case ProblemLinkedItemType.Medication:
                    preds.AddPredicate("PATIENT_PROBLEM_MEDICATION_ID", itemLinkId);
                    return Search<PatientProblemMedicationBLL>("", preds).FirstOrDefault();
                case ProblemLinkedItemType.OutsideMedication:
                    preds.AddPredicate("PATIENT_PROBLEM_OUT_MED_ID", itemLinkId);
                    return Search<PatientProblemOutMedBLL>("", preds).FirstOrDefault();
                case ProblemLinkedItemType.Lab:
                    preds.AddPredicate("PATIENT_PROBLEM_LAB_ID", itemLinkId);
                    return Search<PatientProblemLabBLL>("", preds).FirstOrDefault();
                case ProblemLinkedItemType.Radiology:
                    preds.AddPredicate("PATIENT_PROBLEM_RADIOLOGY_ID", itemLinkId);
                    return Search<PatientProblemRadiologyBLL>("", preds).FirstOrDefault();
                default:
                    return null;
            }
        }
    }

    public partial class PatientProblemEncounterBLL
    {
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }

    public partial class PatientProblemLabBLL
    {
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }

    public partial class PatientProblemMedicationBLL
    {
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }

    public partial class PatientProblemOutMedBLL
    {
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }

    public partial class PatientProblemRadiologyBLL
    {
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}

namespace SelveMex.Common.BLL.Medication
{
    public partial class PatientOutsideMedicationBLL : Problem.IProblemListItem
    {
        /// <summary>The encounter the medication was recorded in; null for one recorded outside an encounter.</summary>
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }

        public override string ToString() => Description;

        public string GetDetailedToolTip() => Problem.ToolTip.Of(("Medication", Description), ("Sig", Sig), ("Prescriber", PrescribingProvider),
            ("Start", StartDate), ("Stop", StopDate), ("Diagnoses", AssociatedDiagnoses), ("Note", Note), ("Inactive Reason", InactiveReason));
    }

    /// <summary>A medication ordered for a patient, as the problem list shows it (MEDICATION_PROBLEM_VIEW).</summary>
    [ClassDescription(TableName = "MEDICATION_PROBLEM_VIEW", KeyField = "MEDICATION_ID", FriendlyName = "Medication", DataAudited = false)]
    public class MedicationProblemView : EntityBase
    {
        [PropertyDescription(FieldName = "MEDICATION_ID", Label = "Medication Id")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Medication")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_UNITS", Label = "Units")] public string QuantityUnits { get; set; }
        [PropertyDescription(FieldName = "REFILLS", Label = "Refills")] public int? Refills { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "ORDER_DATE", Label = "Ordered")] public DateTime? OrderDate { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expires")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public MedicationStatus? Status { get; set; }
        [PropertyDescription(FieldName = "PRESCRIBER", Label = "Prescriber")] public string Prescriber { get; set; }
        [PropertyDescription(FieldName = "IS_FILLED", Label = "Filled")] public bool IsFilled { get; set; }

        public bool? IsDiscontinued => Status == MedicationStatus.Discontinued;

        /// <summary>Not discontinued, started, and within its stop and expiration dates at the time given.</summary>
        public bool GetIsCurrent(DateTime now) =>
            Status != MedicationStatus.Discontinued && (StartDate ?? OrderDate ?? now) <= now
            && (StopDate == null || StopDate >= now.Date) && (ExpirationDate == null || ExpirationDate >= now.Date);

        public override string ToString() => Description + (string.IsNullOrEmpty(Sig) ? "" : " - " + Sig);

        public string GetDetailedToolTip() => Problem.ToolTip.Of(("Medication", Description), ("Sig", Sig),
            ("Quantity", Quantity == null ? null : Quantity.Value.ToString("0.###") + " " + QuantityUnits), ("Refills", Refills), ("Days Supply", DaysSupply),
            ("Ordered", OrderDate), ("Prescriber", Prescriber), ("Start", StartDate), ("Stop", StopDate), ("Status", Status));
    }

    public class MedicationProblemViewSvc : ViewSvcBase<MedicationProblemView>
    {
        public MedicationProblemViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        public List<MedicationProblemView> Search(int patientId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patientId);
            return Search("ORDER_DATE DESC, MEDICATION_ID", preds);
        }
    }
}

namespace SelveMex.Common.BLL.Patient
{
    public partial class PatientAllergyBLL
    {
        public string GetDetailedToolTip() => Problem.ToolTip.Of(("Allergy", Description), ("Type", AllergyType), ("Reaction", Reaction),
            ("Severity", ReactionSeverity), ("Onset", DateOfOnset), ("Source", Source), ("Inactive Reason", InactiveReason));
    }
}
