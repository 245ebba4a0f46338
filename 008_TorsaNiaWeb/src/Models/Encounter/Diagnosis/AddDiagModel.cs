/*
 * Carries a request to add a diagnosis to an encounter note. It holds the note id, the note's row
 * version, the diagnostic code, and an optional certainty, specifiers and action GUID.
 * ToAddDiagsArg copies these values into an AddDiagArg for the business layer.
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
    using System;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddDiagModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diagnostic Code Id", Required = true)]
        public int? DiagnosticCodeId { get; set; }

        [PropertyDescription(Label = "Certainty")]
        public DiagnosisCertainty? Certainty { get; set; }

        [PropertyDescription(Label = "Specifiers")]
        public string Specifiers { get; set; }

        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        /// <summary>
        /// EncounterNoteId is unwrapped with .Value, so calling this while it is null throws
        /// InvalidOperationException. The other values, including DiagnosticCodeId, are passed
        /// through unchanged, so a missing one reaches AddDiagArg as null.
        /// </summary>
        public AddDiagArg ToAddDiagsArg() =>
            new AddDiagArg
            {
                EncounterNoteId = EncounterNoteId.Value,
                EncounterNoteRowVersion = this.EncounterNoteRowVersion,
                DiagnosticCodeId = this.DiagnosticCodeId,
                Certainty = this.Certainty,
                Specifiers = this.Specifiers,
                ActionGuid = this.ActionGuid
            };
    }
}
