/*
 * Carries a request to deactivate one patient allergy, with a reason and the allergy's row
 * version. It can also name an encounter note to update along with it. Validation adds one
 * cross-field rule on top of the base checks.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Allergy
{
    [TypeScriptCodeGen]
    public class PatientAllergyDeactivateModel : BaseSimple
    {
        [PropertyDescription(Label = "Patient Allergy Id", Required = true)]
        public int? PatientAllergyId { get; set; }

        [PropertyDescription(Label = "Reason", Required = true)]
        public string DeactivateReason { get; set; }

        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            // Only an explicit true brings the rule into play; null or false skip it. When it
            // applies, a missing note id, or a note row version that is null or empty, adds a
            // single combined error.
            if (UpdateEncounterNote == true)
            {
                if (!EncounterNoteId.HasValue || string.IsNullOrEmpty(EncounterNoteRowVersion))
                {
                    ValidationErrors.Add(new BaseValidationError("Encounter Note Id and EncounterNoteRowVersion are required."));
                }
            }
            return ValidationErrors.Count == 0;
        }
    }
}
