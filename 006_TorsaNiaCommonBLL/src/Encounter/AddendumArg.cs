/*
 * Carries the inputs for adding an addendum to an encounter note: the note's id and row version,
 * both flagged required, and the optional addendum text.
 */
using System;
using TorsaNia.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter
{
    public class AddendumArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Addendum Note")]
        public string Addendum { get; set; }
    }
}
