/*
 * Request to remove one encounter patient-health entry from a note, named by the note id, the
 * note's row version and the entry id. It implements IDeletePatientHealthArg directly instead of
 * mapping to a separate arg object.
 */
namespace TorsaNia.Web.Models.Encounter.PatientHealth
{
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Validation;
    using Newtonsoft.Json;
    using TorsaNia.Common.BLL.Encounter;
    using TorsaNia.Common.BLL.Encounter.HealthResource;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeletePatientHealthModel : ModelBase, IDeletePatientHealthArg
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Patient Health Id", Required = true)]
        public int? EncounterPatientHealthId { get; set; }
    }
}
