/*
 * Holds the input for deleting an immunization from an encounter note: the note id, the note row
 * version and the immunization id. All three are nullable and flagged Required.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;


namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public class DeleteImmunizationArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Immunization Id", Required = true)]
        public int? ImmunizationId { get; set; }
    }
}
