/*
 * Request data for reordering the diagnoses of an encounter note. The note is named by id and row
 * version, and each list entry pairs a diagnosis id with an encounter sequence.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter
{
    public class ReorderDiagArg
    {
        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }
        [PropertyDescription(Label = "Encounter Sequence", Required = true)]
        public int? EncounterSeq { get; set; }
    }

    public class ReorderDiagsArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Initialised to an empty list, so an argument built without entries enumerates as zero
        /// items rather than null.
        /// </summary>
        [PropertyDescription(Label = "Diags")]
        public List<ReorderDiagArg> Diagnoses { get; set; } = new List<ReorderDiagArg>();

        }
}
