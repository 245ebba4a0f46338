/*
 * Holds three values for a medication action on an encounter note: the note id, the note's row
 * version string and the medication id. Each one is marked Required through its
 * PropertyDescription attribute.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class DeleteMedArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; } 
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; } 
        [PropertyDescription(Label = "Medication Id", Required = true)]
        public int? MedicationId { get; set; }
    }
}
