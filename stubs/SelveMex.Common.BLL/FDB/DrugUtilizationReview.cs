// Stand-in for the framework's drug utilization review (the drug database's screening): a plain screen of a patient's drugs for duplicates and for their allergies.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FDB
{
    /// <summary>A drug to screen: its drug-database id and description.</summary>
    public interface IDURScreenDrug
    {
        int? Medid { get; }

        string Description { get; }

        /// <summary>A drug entered by hand (none of the drug database's).</summary>
        bool? Custom { get; }

        /// <summary>The id the screening's findings name the drug by.</summary>
        int InternalId { get; }

        /// <summary>The drug database's id of the drug; empty for a drug named only.</summary>
        string GetFDBDrugId();
    }

    /// <summary>A condition of the patient to screen drugs against.</summary>
    public interface IDURScreenCondition
    {
        string Description { get; }

        /// <summary>Whether the condition comes from a diagnosis (only those have codes to screen).</summary>
        bool IsDiagnosis { get; }

        string Code { get; }
    }

    /// <summary>One finding of a screening: its kind, severity, the drugs (and allergen) it is about and its message.</summary>
    public class DURResult
    {
        public string Allergen { get; set; }

        public string Message { get; set; }

        public List<int> DrugIds { get; set; } = new List<int>();

        public DrugUtilizationResultType ResultType { get; set; }

        public DrugUtilizationResultSeverity? Severity { get; set; }

        public string SeverityText { get; set; }

        public string SeverityCode { get; set; }

        /// <summary>The drug database's text on the finding (none here).</summary>
        public DURMonograph Monograph { get; set; }
    }

    public class DURMonograph
    {
        public string Summary { get; set; }
    }

    /// <summary>The findings of a screening; each needs the prescriber's confirmation.</summary>
    public class DrugUtilizationReview : IEnumerable<DURResult>
    {
        public List<DURResult> Results { get; } = new List<DURResult>();

        public List<string> Findings => Results.Select(r => r.Message).ToList();

        public bool RequiresConfirmation => Results.Count > 0;

        /// <summary>The findings the institution's settings show (all of them).</summary>
        public DrugUtilizationReview FilterFromPrefs() => this;

        public override string ToString() => string.Join(Environment.NewLine, Findings);

        public IEnumerator<DURResult> GetEnumerator() => Results.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>What is screened for a patient: the current drugs and conditions.</summary>
    public class DURHelper
    {
        /// <summary>The patient's active medications and current outside medications, with outsideMed (new or changed) in place of its saved copy.</summary>
        public List<IDURScreenDrug> GetDURScreenDrugs(PatientBLL patient, PatientOutsideMedicationBLL outsideMed)
        {
            var drugs = CurrentDrugs(patient).Where(d => outsideMed == null || !(d is PatientOutsideMedicationBLL o) || o.PatientOutsideMedicationId != outsideMed.PatientOutsideMedicationId || o.PatientOutsideMedicationId == null).ToList();
            if (outsideMed != null)
                drugs.Add(outsideMed);
            return drugs;
        }

        /// <summary>The patient's current drugs with med (new or changed) in place of its saved copy.</summary>
        public List<IDURScreenDrug> GetDURScreenDrugs(PatientBLL patient, EncounterBLL encounter, MedicationBLL med)
        {
            var drugs = CurrentDrugs(patient).Where(d => med == null || !(d is MedicationBLL m) || m.MedicationId != med.MedicationId || m.MedicationId == null).ToList();
            if (med != null)
                drugs.Add(med);
            return drugs;
        }

        private static IEnumerable<IDURScreenDrug> CurrentDrugs(PatientBLL patient) =>
            patient.AllMedications.Where(m => m.Active == true).Cast<IDURScreenDrug>()
                .Concat(patient.AllPatientOutsideMedications.Where(o => o.IsCurrent));

        /// <summary>The patient's active problems.</summary>
        public List<IDURScreenCondition> GetDURScreenConditions(PatientBLL patient) =>
            new EntityFinder(patient.ConnectionString).Search<PatientProblemBLL>("", new Predicate("PATIENT_ID", Operator.Equal, patient.PatientId))
                .Where(p => p.Status != ProblemStatus.Inactive).Cast<IDURScreenCondition>().ToList();
    }

    public class DrugUtilizationReviewSvc
    {
        /// <summary>
        /// Finds drugs given twice (the same drug-database id) and drugs whose description names an
        /// active allergy of the patient. Drugs without an id and allergies without a description
        /// cannot be screened; conditions are not screened.
        /// </summary>
        public DrugUtilizationReview GetScreening(IEnumerable<IDURScreenDrug> drugs, List<PatientAllergyBLL> allergies, List<IDURScreenCondition> conditions,
            out List<IDURScreenDrug> drugsNotScreened, out List<PatientAllergyBLL> allergiesNotScreened, out List<IDURScreenCondition> conditionsNotScreened,
            bool pregnant, bool breastfeeding)
        {
            var review = new DrugUtilizationReview();
            var list = drugs.ToList();
            drugsNotScreened = list.Where(d => !d.Medid.HasValue).ToList();
            allergiesNotScreened = allergies.Where(a => a.Active != false && string.IsNullOrWhiteSpace(a.Description)).ToList();
            conditionsNotScreened = conditions.ToList();
            foreach (var group in list.Where(d => d.Medid.HasValue).GroupBy(d => d.Medid).Where(g => g.Count() > 1))
                review.Results.Add(new DURResult
                {
                    ResultType = DrugUtilizationResultType.DuplicateTherapy, Severity = DrugUtilizationResultSeverity.DuplicateTherapy, SeverityText = "Duplicate Therapy",
                    DrugIds = new List<int> { group.Key.Value }, Message = "Duplicate therapy: " + group.First().Description + " is given more than once.",
                });
            foreach (PatientAllergyBLL allergy in allergies.Where(a => a.Active != false && !string.IsNullOrWhiteSpace(a.Description)))
                foreach (IDURScreenDrug drug in list.Where(d => d.Description?.IndexOf(allergy.Description.Trim(), StringComparison.OrdinalIgnoreCase) >= 0))
                    review.Results.Add(new DURResult
                    {
                        ResultType = DrugUtilizationResultType.Allergy, Severity = DrugUtilizationResultSeverity.Allergy, SeverityText = "Allergy", Allergen = allergy.Description,
                        DrugIds = drug.Medid.HasValue ? new List<int> { drug.Medid.Value } : new List<int>(),
                        Message = "Drug allergy: " + drug.Description + " matches the allergy " + allergy.Description + ".",
                    });
            return review;
        }
    }
}

namespace SelveMex.Common.BLL.Medication
{
    using SelveMex.Common.BLL.FDB;

    public partial class MedicationBLL : IDURScreenDrug
    {
        public int InternalId => Medid.GetValueOrDefault();

        public string GetFDBDrugId() => Medid?.ToString() ?? "";
    }

    public partial class PatientOutsideMedicationBLL : IDURScreenDrug
    {
        /// <summary>An outside medication without a drug database id was entered by hand.</summary>
        public bool? Custom => !Medid.HasValue;

        public int InternalId => Medid.GetValueOrDefault();

        public string GetFDBDrugId() => Medid?.ToString() ?? "";
    }
}

namespace SelveMex.Common.BLL.Problem
{
    using SelveMex.Common.BLL.FDB;

    public partial class PatientProblemBLL : IDURScreenCondition
    {
        public bool IsDiagnosis => SourceType == ProblemSource.Diagnosis;

        public string Code => SourceCode;
    }
}
