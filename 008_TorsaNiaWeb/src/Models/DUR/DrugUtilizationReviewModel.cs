/*
 * Assembles the whole review shown to the user. Each result that passes the preference filter, and
 * each allergy, medication and problem left out of screening, becomes a DURResultModel, and all of
 * them share the same current medication. The patient and preference manager are kept so that the
 * display flags and the texts shown when nothing is found are worked out on each read from their
 * current state; neither may be null when those properties are read. The review object itself and
 * its ToString text are kept alongside.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using System.Collections.Generic;
using System.Linq;
using Environment = System.Environment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.DUR
{
    [TypeScriptCodeGen]
    public class DrugUtilizationReviewModel
    {
        private readonly PatientBLL currentPat;
        private readonly IDURScreenDrug currentMed;
        private readonly IPrefMgr prefMgr;

        public DrugUtilizationReviewModel(DrugUtilizationReview review, IEnumerable<PatientAllergyBLL> allergiesNotScreened, IEnumerable<IDURScreenDrug> medsNotScreened, IEnumerable<IDURScreenCondition> problemsNotScreened, PatientBLL currentPat, IDURScreenDrug currentMed, PatientAllergyBLL currentAllergy, IPrefMgr prefMgr)
        {
            Results = new List<DURResultModel>();
            // Results reflect the preference filter as it stands when the model is built; none of
            // the lists are rebuilt later.
            foreach (DURResult result in review.FilterFromPrefs())
                Results.Add(new DURResultModel(currentMed, currentAllergy, result));

            AllergiesNotScreened = new List<DURResultModel>();
            MedsNotScreened = new List<DURResultModel>();
            ProblemsNotScreened = new List<DURResultModel>();

            // Passing null == currentAllergy as medIsCurrent means that, when no allergy is being
            // checked, each excluded allergy line keeps the current medication; otherwise the line
            // stores that excluded allergy itself as its current allergy.
            foreach (var allergy in allergiesNotScreened)
                AllergiesNotScreened.Add(new DURResultModel(currentMed, allergy, null == currentAllergy));

            foreach (var med in medsNotScreened)
                MedsNotScreened.Add(new DURResultModel(currentMed, med));

            foreach (var condition in problemsNotScreened)
                ProblemsNotScreened.Add(new DURResultModel(currentMed, condition));
        
            this.currentPat = currentPat;
            this.currentMed = currentMed;
            this.prefMgr = prefMgr;
            // RequiresConfirmation and DurContents are copies taken here, while DUR keeps a
            // reference to the review object itself.
            RequiresConfirmation = review.RequiresConfirmation;
            DurContents = review.ToString();
            DUR = review;
        }

        [PropertyDescription(Label = "DUR Results")]
        [TypeScriptCodeGenReference("DURResult", "./medication/dur/durResult", true)]
        public List<DURResultModel> Results { get; set; }

        [PropertyDescription(Label = "Allergies excluded from DUR Screen")]
        [TypeScriptCodeGenReference("DURResult", "./medication/dur/durResult", true)]
        public List<DURResultModel> AllergiesNotScreened { get; set; }

        [PropertyDescription(Label = "Medications excluded from DUR Screen")]
        [TypeScriptCodeGenReference("DURResult", "./medication/dur/durResult", true)]
        public List<DURResultModel> MedsNotScreened { get; set; }

        [PropertyDescription(Label = "Problems excluded from DUR Screen")]
        [TypeScriptCodeGenReference("DURResult", "./medication/dur/durResult", true)]
        public List<DURResultModel> ProblemsNotScreened { get; set; }

        [PropertyDescription(Label = "Patient Is Breast Feeding")]
        public bool? PatientIsBreastFeeding { get { return currentPat.Breastfeeding; } }

        public int? NewMedicationInternalId
        {
            get
            {
                // Null when the review is not for a specific medication; otherwise the drug's
                // InternalId, the same value DURResultModel.Bold looks for in DrugIds.
                if (null == currentMed)
                    return null;

                return currentMed.InternalId;
            }
        }

        [PropertyDescription(Label = "NoneFoundText")]
        public string NoneFoundText
        {
            get
            {
                return "None Noted";
            }
        }

        [PropertyDescription(Label = "No Resuts Icon")]
        public NoResultsIcon NoneFoundIcon
        {
            get
            {
                // A fixed value: every review returns the same "None Noted" text and the Ok icon.
                return NoResultsIcon.Ok;
            }
        }

        [PropertyDescription(Label = "No Allergy Text")]
        public string NoAllergyText
        {
            get
            {
                // The no-known-allergies flag is checked first and wins; after that, only
                // allergies whose Active equals true are counted. Two recorded allergies that are
                // both inactive give "Allergies not noted", and one active allergy gives "No
                // interactions noted".
                if (currentPat.NoKnownAllergies)
                    return "No Known Allergies";

                if (currentPat.AllPatientAllergies.Count(p => p.Active == true) == 0)
                    return "Allergies not noted";
                else
                    return "No interactions noted";
            }
        }

        [PropertyDescription(Label = "No Allergy Icon")]
        public NoResultsIcon NoAllergyIcon
        {
            get
            {
                // Unlike NoAllergyText, this ignores the no-known-allergies flag and looks only at
                // the count of active allergies.
                if (currentPat.AllPatientAllergies.Count(p => p.Active == true) == 0)
                    return NoResultsIcon.Unknown;
                else
                    return NoResultsIcon.Ok;
            }
        }

        [PropertyDescription(Label = "Show Pregnancy")]
        public bool ShowPregnancy
        {
            get
            {
                // This and ShowBreastFeeding both need a gender other than Males and the patient's
                // flag set to true; a null Pregnant or Breastfeeding counts as false.
                return currentPat.Gender != Gender.Males && (currentPat.Pregnant ?? false);
            }
        }

        [PropertyDescription(Label = "Show Breast Feeding")]
        public bool ShowBreastFeeding
        {
            get
            {
                return currentPat.Gender != Gender.Males && (currentPat.Breastfeeding ?? false);
            }
        }

        [PropertyDescription(Label = "Show Duplicate Therapy")]
        public bool ShowDuplicateTherapy
        {
            get
            {
                //so long as it's not set to report nothing, this should be true...
                return prefMgr.Clinical.DURDuplicateTherapyAck != DURAckPref.ReportNothing;
            }
        }

        [PropertyDescription(Label = "Show Food")]
        public bool ShowFood
        {
            get
            {
                //so long as it's not set to report nothing, this should be true...
                return prefMgr.Clinical.DURFoodAck != DURAckPref.ReportNothing;
            }
        }

        [PropertyDescription(Label = "Requires Confirmation")]
        public bool RequiresConfirmation { get; set; }

        [PropertyDescription(Label = "DUR Contents")]
        public string DurContents { get; set; }

        public DrugUtilizationReview DUR { get; private set; }
    }
}
