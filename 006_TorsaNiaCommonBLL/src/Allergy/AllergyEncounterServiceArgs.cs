/*
 * Carries the input for an allergy change made within an encounter: the note's id and row version,
 * both marked required for validation, plus the allergy itself.
 */
using TorsaNia.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Allergy
{
    public class AllergyEncounterServiceArgs : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        public PatientAllergyBLL Allergy { get; set; }
    }
}
