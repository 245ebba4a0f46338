/*
 * Request to attach a health resource to an encounter note, given the note id, the note's row
 * version and the resource id. The model implements IAddHealthResourceArg itself, so, unlike the
 * diagnosis models, it has no To...Arg conversion.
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
    public class AddPatientHealthModel : ModelBase, IAddHealthResourceArg
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Health Resource Id", Required = true)]
        public int? HealthResourceId { get; set; }
    }
}
