/*
 * Builds a screening result for a patient by loading the patient, asking DURHelper for the drugs
 * to screen and passing them, with the patient's allergies and conditions, to
 * DrugUtilizationReviewSvc. Four entry points differ only in what starts the run: an outside
 * medication, a patient, a medication or an allergy. GetPatient and GetReview both write into the
 * same DURRunnerResult, so the patient lookup has to come before screening. When the patient id is
 * null or the patient does not load, the result comes back as Failure with an error message and no
 * review.
 */
using System.Linq;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.FDB;

namespace TorsaNia.Common.BLL.FDB
{
    public class DURRunner
    {
		readonly IEntityFinder entityFinder;
		readonly DURHelper durHelper;
		readonly DrugUtilizationReviewSvc durSvc;
		const string NO_PATIENT_ERROR_MSG = "Medication is not associated with a patient";
		public DURRunner(IEntityFinder entityFinder, DURHelper durHelper, DrugUtilizationReviewSvc durSvc)
		{
			this.entityFinder = entityFinder;
			this.durHelper = durHelper;
			this.durSvc = durSvc;
		}
	    /// <summary>
	    /// The outside medication is passed to DURHelper together with the loaded patient, and
	    /// DURHelper returns the list of drugs to screen.
	    /// </summary>
	    public DURRunnerResult GetDURResultsFromPatientOutsideMedication(PatientOutsideMedicationBLL med)
	    {
		    var result = new DURRunnerResult();
		    result.CurrentMed = med;
		    GetPatient(ref result, med.PatientId);
		    // GetPatient has already set Failure and ErrorMessage in this case, so returning early
		    // hands back that failure with CurrentMed still set.
		    if (result.Patient == null)
		    {
				return result;
		    }
		    var medsForScreening = durHelper.GetDURScreenDrugs(result.Patient, med);
		    // GetReview writes only the three not-screened lists into the result, so ResultType
		    // stays Success once it is set here.
		    result.ResultType = DURRunnerResultType.Success;
			result.Review = GetReview(result.Patient, medsForScreening, ref result);
		    return result;
	    }
		/// <summary>
		/// Starts from a patient that is already loaded, so there is no lookup and no Failure path.
		/// The null is cast so that the call resolves to the DURHelper overload that takes a
		/// PatientOutsideMedicationBLL.
		/// </summary>
		public DURRunnerResult GetDURResultsFromPatient(PatientBLL patient)
		{
			var result = new DURRunnerResult();
			result.Patient = patient;
			var medsForScreening = durHelper.GetDURScreenDrugs(patient, (PatientOutsideMedicationBLL)null);
			result.ResultType = DURRunnerResultType.Success;
			result.Review = GetReview(result.Patient, medsForScreening, ref result);
			return result;
		}
		public DURRunnerResult GetDURResultsFromMedication(MedicationBLL med)
		{
			var result = new DURRunnerResult();
			result.CurrentMed = med;
			GetPatient(ref result, med.PatientId);
			if (result.Patient == null)
			{
				return result;
			}
			// The cast null EncounterBLL selects the DURHelper overload that takes an encounter
			// and a medication.
			var medsForScreening = durHelper.GetDURScreenDrugs(result.Patient, (EncounterBLL)null, med);
			result.ResultType = DURRunnerResultType.Success;
			result.Review = GetReview(result.Patient, medsForScreening, ref result);
			result.ResultType = DURRunnerResultType.Success;
			return result;
		}
		/// <summary>
		/// Screens the allergies as they would be after the given change, by applying the allergy
		/// to the loaded patient's in-memory allergy list before screening; this method does not
		/// save that list.
		/// </summary>
		public DURRunnerResult GetDURResultsFromAllergy(PatientAllergyBLL allergy)
		{
			var result = new DURRunnerResult();
			result.CurrentAllergy = allergy;
			GetPatient(ref result, allergy.PatientId);
			if (result.Patient == null)
			{
				return result;
			}
			// A null PatientAllergyId marks an allergy that is not stored yet, so it is appended.
			// A stored allergy copies only its Active flag onto the matching loaded entry, and if
			// there is no match nothing changes.
			if (allergy.PatientAllergyId == null)
			{
				result.Patient.AllPatientAllergies.Add(allergy);
			}
			else
			{
				var matchedAllergy = result.Patient.AllPatientAllergies.FirstOrDefault(a => a.PatientAllergyId == allergy.PatientAllergyId);
				if (matchedAllergy != null) //WE SHOULD ALWAYS HAVE A MATCH, but just incase we don't ...
				{
					matchedAllergy.Active = allergy.Active;
				}
			}

			// If the allergy being screened is not itself of type Duplicate, every Duplicate-type
			// allergy on the patient is deactivated. If it is a Duplicate, those allergies are
			// left as they are.
			if (allergy.AllergyType != AllergyType.Duplicate)
			{
				foreach (var patAllergy in result.Patient.AllPatientAllergies.Where(a => a.AllergyType == AllergyType.Duplicate))
				{
					patAllergy.Active = false; //FILTER OUT ANY DUPES
				}
			}

			var durScreenDrugs = durHelper.GetDURScreenDrugs(result.Patient, (PatientOutsideMedicationBLL)null);
			result.Review = GetReview(result.Patient, durScreenDrugs, ref result);
			result.ResultType = DURRunnerResultType.Success;
			return result;
		}
		/// <summary>
		/// On a null id or a patient that does not load, records Failure and a message. Patient is
		/// not set in either case, so in a new result it stays null, which is what callers test.
		/// </summary>
		public void GetPatient(ref DURRunnerResult result, int? patientId)
		{
			if (patientId == null)
			{
				result.ErrorMessage = string.Format(NO_PATIENT_ERROR_MSG);
				result.ResultType = DURRunnerResultType.Failure;
				return;
			}
			
			result.Patient = entityFinder.SafeLoad<PatientBLL>(patientId.Value);

			if (result.Patient == null)
			{
				result.ErrorMessage = $"Could not find Patient with ID: {patientId.Value}";
				result.ResultType = DURRunnerResultType.Failure;
				return;
			}
		}

	    /// <summary>
	    /// Gathers the patient's conditions, then runs the service on the drugs, a new list built
	    /// from the patient's allergies and those conditions. The items the service could not
	    /// screen are stored on the result. Pregnancy and breastfeeding count only for patients who
	    /// are not Male and default to false when unset; for example, a Male patient with Pregnant
	    /// true is screened as not pregnant. The review returned is the one after FilterFromPrefs,
	    /// not the raw screening.
	    /// </summary>
	    public DrugUtilizationReview GetReview(PatientBLL patient, IEnumerable<IDURScreenDrug> meds, ref DURRunnerResult result)
	    {
			var durScreenConditions = durHelper.GetDURScreenConditions(patient);
		    List<PatientAllergyBLL> allergiesNotScreened;
		    List<IDURScreenDrug> medsNotSscreened;
		    List<IDURScreenCondition> conditionsNotScreened;

		    var review = durSvc.GetScreening(
			    meds, 
			    patient.AllPatientAllergies.ToList(), 
			    durScreenConditions, 
			    out medsNotSscreened, 
			    out allergiesNotScreened, 
			    out conditionsNotScreened, 
			    patient.Gender != Gender.Male && (patient.Pregnant ?? false),
				patient.Gender != Gender.Male && (patient.Breastfeeding ?? false)
		    );
			result.AllergiesNotScreened = allergiesNotScreened;
			result.MedsNotScreened = medsNotSscreened;
			result.ProblemsNotScreened = conditionsNotScreened;
		    return review.FilterFromPrefs();
	    }
    }

    /// <summary>
    /// Carries one screening run: the review, success or failure with its message, the items the
    /// service could not screen, and the patient plus the med or allergy that started the run.
    /// </summary>
    public class DURRunnerResult
    {
		public DrugUtilizationReview Review { get; set; }
		public DURRunnerResultType ResultType { get; set; }
		public string ErrorMessage { get; set; }

		public List<PatientAllergyBLL> AllergiesNotScreened { get; set; }
		public List<IDURScreenDrug> MedsNotScreened { get; set; }
		public List<IDURScreenCondition> ProblemsNotScreened { get; set; }

		public PatientBLL Patient { get; set; }
		public PatientAllergyBLL CurrentAllergy { get; set; }
	    /// <summary>
	    /// Typed as IDURScreenDrug, so it can hold either a MedicationBLL or a
	    /// PatientOutsideMedicationBLL.
	    /// </summary>
	    public IDURScreenDrug CurrentMed { get; set; }
    }
}
