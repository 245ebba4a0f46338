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
    }

    /// <summary>A condition of the patient to screen drugs against.</summary>
    public interface IDURScreenCondition
    {
        string Description { get; }
    }

    /// <summary>The findings of a screening; each needs the prescriber's confirmation.</summary>
    public class DrugUtilizationReview
    {
        public List<string> Findings { get; } = new List<string>();

        public bool RequiresConfirmation => Findings.Count > 0;

        /// <summary>The findings the institution's settings show (all of them).</summary>
        public DrugUtilizationReview FilterFromPrefs() => this;

        public override string ToString() => string.Join(Environment.NewLine, Findings);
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
                review.Findings.Add("Duplicate therapy: " + group.First().Description + " is given more than once.");
            foreach (PatientAllergyBLL allergy in allergies.Where(a => a.Active != false && !string.IsNullOrWhiteSpace(a.Description)))
                foreach (IDURScreenDrug drug in list.Where(d => d.Description?.IndexOf(allergy.Description.Trim(), StringComparison.OrdinalIgnoreCase) >= 0))
                    review.Findings.Add("Drug allergy: " + drug.Description + " matches the allergy " + allergy.Description + ".");
            return review;
        }
    }
}

namespace SelveMex.Common.BLL.Medication
{
    using SelveMex.Common.BLL.FDB;

    public partial class MedicationBLL : IDURScreenDrug
    {
    }

    public partial class PatientOutsideMedicationBLL : IDURScreenDrug
    {
    }
}

namespace SelveMex.Common.BLL.Problem
{
    using SelveMex.Common.BLL.FDB;

    public partial class PatientProblemBLL : IDURScreenCondition
    {
    }
}
