/*
 * Holds the input for unlinking a patient injury from an encounter note. InjuryService.Remove
 * passes the whole arg to the precondition checker, then matches PatientInjuryId against the
 * encounter's injury links.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;


namespace TorsaNia.Common.BLL.Encounter.Injury
{
    public class RemoveInjuryArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? PatientInjuryId { get; set; }
    }
}
