/*
 * One entry of a reorder request: a diagnosis id and the position, counted from 1, that
 * ReorderDiagsModel checks it against.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class ReorderDiagModel : ModelBase
    {
        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        [PropertyDescription(Label = "Encounter Sequence", Required = true)]
        public int? EncounterSeq { get; set; }
    }
}
