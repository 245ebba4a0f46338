/*
 * Holds the input for linking a patient injury to an encounter note. InjuryService.Associate
 * passes the whole arg to the precondition checker and uses PatientInjuryId both for the duplicate
 * test and to build the new link.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;


namespace TorsaNia.Common.BLL.Encounter.Injury
{
    public class AssociateInjuryArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? PatientInjuryId { get; set; }
    }
}
