/*
 * Wraps one line of a drug utilization review for display. The line is either a screening result
 * copied from a DURResult, or a note about an allergy, medication or problem that was left out of
 * screening, written as HTML text broken with <br />. The current medication and allergy are kept
 * privately only so that Bold can decide, when read, whether the line concerns the item being
 * checked.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.DUR
{
    [TypeScriptCodeGen]
    public class DURResultModel : ModelBase
    {
        /// <summary>
        /// The result constructor sets both fields, and either may be null; the exclusion
        /// constructors set at most one of them.
        /// </summary>
        private readonly IDURScreenDrug currentMed;
        private readonly PatientAllergyBLL currentAllergy;

        public DURResultModel(IDURScreenDrug currentMed, PatientAllergyBLL currentAllergy, DURResult result)
        {
            Allergen = result.Allergen;
            Message = result.Message;
            DrugIds = result.DrugIds;
            ResultType = result.ResultType;
            Severity = result.Severity;
            SeverityText = result.SeverityText;
            SeverityCode = result.SeverityCode;
            if (result.Monograph != null)
                //the monograph summary can have javascript line terminators, and when these are transferred to js the enter the html
                //as literal text, not the line break that they're meant to represent
                Monograph = result.Monograph.Summary.Replace(Environment.NewLine, "<br />");

            this.currentMed = currentMed;
            this.currentAllergy = currentAllergy;
        }

        public DURResultModel(IDURScreenDrug med, PatientAllergyBLL allergy, bool medIsCurrent)
        {
            // A non-custom allergy with description Penicillin and reaction Hives gives
            // "Penicillin - Hives<br />(Clinical information not available.)"; a new custom
            // allergy shows "[This Allergy.]" in place of its description.
            string textToAppend = allergy.AllergyType == AllergyType.Custom ? "Custom allergy" : "Clinical information not available.";
            string descTextToAppend = allergy.AllergyType == AllergyType.Custom && allergy.IsNew ? "[This Allergy.]" : allergy.Description;

            Message = String.Format("{0} {1}{2}({3})", descTextToAppend, String.IsNullOrEmpty(allergy.Reaction) ? "" : " - " + allergy.Reaction, "<br />", textToAppend);

            // Only one reference is stored, and the caller picks which; the review model passes
            // true when no allergy is being checked.
            if (medIsCurrent)
                currentMed = med;
            else
                currentAllergy = allergy;
        }

        public DURResultModel(IDURScreenDrug currentMed, IDURScreenDrug med)
        {
            string textToAppend = "";
            // A drug that is neither custom nor missing an FDB id gets no suffix, so its message
            // ends in "<br />".
            if (med.Custom == true)
                textToAppend = "(Custom medication.)";
            else if (med.GetFDBDrugId() == "")
                textToAppend = "(Drug name only.)";

            //Display replaced name if "New Prescription" replaced.
            string descTextToAppend = null != currentMed && med == currentMed && string.IsNullOrEmpty(currentMed.Description) ? "[This Medication.]" : med.Description;
            // The placeholder appears only when med is the very same object as currentMed (== on
            // an interface compares references) and that object has no description.
            Message = String.Format("{0}<br />{1}", descTextToAppend, textToAppend);
            this.currentMed = currentMed;
        }

        public DURResultModel(IDURScreenDrug currentMed, IDURScreenCondition condition)
        {
            Message = String.Format("{0}<br />{1}", condition.Description, GetConditionExclusionReason(condition));
            this.currentMed = currentMed;
        }

        /// <summary>
        /// Checked in this order: a problem that is not a diagnosis, then a diagnosis without a
        /// code; only a coded diagnosis reaches the last branch, which reports it as missing from
        /// the DUR database.
        /// </summary>
        private string GetConditionExclusionReason(IDURScreenCondition condition)
        {
            string exclusionReason;
            if (!condition.IsDiagnosis)
                exclusionReason = "(Problem source is not a diagnosis.)";
            else if (string.IsNullOrEmpty(condition.Code))
                exclusionReason = "(Diagnosis has no code.)";
            else
                exclusionReason = "(Diagnostic code not found in DUR database.)";
            return exclusionReason;
        }

        public string Allergen { get; set; }

        [PropertyDescription(Label = "Message", Hint = "Message")]
        public string Message { get; set; }

        [PropertyDescription(Label = "Drug Names", Hint = "Drug Names")]
        public List<string> DrugNames { get; private set; }

        public List<int> DrugIds { get; private set; }

        [PropertyDescription(Label = "Type", Hint = "Type")]
        public DrugUtilizationResultType ResultType { get; set; }

        [PropertyDescription(Label = "Severity", Hint = "Severity")]
        public DrugUtilizationResultSeverity? Severity { get; set; }

        [PropertyDescription(Label="SeverityText", Hint = "SeveritySeverityText")]
        public string SeverityText { get; set; }

        public string SeverityCode { get; set; }

        [PropertyDescription(Label = "Bold")]
        public bool Bold
        {
            get
            {
                // True when the line lists the current drug's InternalId, or when its Allergen
                // equals the current allergy's non-empty description; otherwise only lines with no
                // severity are bold. The exclusion constructors never set Severity, so their lines
                // always read as bold.
                if (null != currentMed && null != DrugIds && DrugIds.Contains(currentMed.InternalId))
                    return true;

                if (null != currentAllergy && !String.IsNullOrEmpty(currentAllergy.Description) && Allergen == currentAllergy.Description)
                    return true;

                return !Severity.HasValue;
            }
        }

        [PropertyDescription(Label = "Monograph")]
        public string Monograph { get; set; }
    }
}
