/*
 * Carries an edit of certainty and specifiers for an existing diagnosis on an encounter note and
 * maps it to an EditDiagArg. The ids and row versions name both the note and the diagnosis.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Validation;
    using Newtonsoft.Json;
    using TorsaNia.Common.BLL.Encounter.Diagnosis;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class EditDiagModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        /// <summary>
        /// This is the diagnosis's own row version, separate from EncounterNoteRowVersion. Unlike
        /// that one, it is not marked required.
        /// </summary>
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Certainty")]
        public DiagnosisCertainty? Certainty { get; set; }

        [PropertyDescription(Label = "Specifiers")]
        public string Specifiers { get; set; }

        /// <summary>
        /// Copies every field unchanged, nulls included, so nothing here throws. Deciding which
        /// fields an edit must hold is left to validation and the business layer.
        /// </summary>
        public EditDiagArg ToEditDiagArg() =>
            new EditDiagArg
            {
                DiagnosisId = this.DiagnosisId,
                RowVersion = this.RowVersion,
                EncounterNoteId = this.EncounterNoteId,
                EncounterNoteRowVersion = this.EncounterNoteRowVersion,
                Certainty = this.Certainty,
                Specifiers = this.Specifiers
            };
    }
}
