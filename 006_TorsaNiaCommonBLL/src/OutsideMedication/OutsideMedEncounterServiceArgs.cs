/*
 * Arguments for saving an outside medication through an encounter: a required encounter note id
 * and row version, plus the medication, whose PatientId must match the encounter's patient.
 */
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.OutsideMedication
{
    public class OutsideMedEncounterServiceArgs : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        public PatientOutsideMedicationBLL OutsideMed { get; set; }
    }
}
