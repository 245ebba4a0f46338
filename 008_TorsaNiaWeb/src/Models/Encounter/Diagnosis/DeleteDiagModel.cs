/*
 * Holds a request to remove one diagnosis from an encounter note and turns it into a
 * DeleteDiagArg. The diagnosis is identified by the note id, the note's row version and the
 * diagnosis id.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Validation;
    using Newtonsoft.Json;
    using TorsaNia.Common.BLL.Encounter.Diagnosis;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteDiagModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        /// <summary>
        /// Unlike ToAddDiagsArg, nothing is unwrapped here. All three values are copied as they
        /// are, so this method does not throw on missing ids, and nulls reach DeleteDiagArg.
        /// </summary>
        public DeleteDiagArg ToDeleteDiagArg() =>
            new DeleteDiagArg
            {
                EncounterNoteId = this.EncounterNoteId,
                EncounterNoteRowVersion = this.EncounterNoteRowVersion,
                DiagnosisId = this.DiagnosisId
            };
    }
}
