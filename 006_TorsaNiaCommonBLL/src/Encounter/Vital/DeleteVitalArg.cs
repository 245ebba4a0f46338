/*
 * Request data for removing one vital entry. It names the encounter note by id and row version and
 * the entry by VitalId, and all three are flagged Required.
 */
using SelveMex.Common.Shared.Validation;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    public class DeleteVitalArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? VitalId { get; set; }
    }
}
