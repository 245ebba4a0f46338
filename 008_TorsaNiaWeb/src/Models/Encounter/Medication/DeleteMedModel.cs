/*
 * Holds the three values needed to delete a medication from an encounter note and maps them
 * one-to-one onto a DeleteMedArg. It adds no validation beyond its property descriptions.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Medication;
// ReSharper disable InconsistentNaming
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteMedModel : ModelBase
    {
        /// <summary>
        /// Copies the values as they are, so nulls reach DeleteMedArg unchanged.
        /// </summary>
        public DeleteMedArg ToDeleteMedArg()
        {
            return new DeleteMedArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                MedicationId = MedicationId
            };
        }

        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "MedicationId Id", Required = true)]
        public int? MedicationId { get; set; }
    }
}
