/*
 * Receives a complete new ordering of an encounter note's diagnoses. InternalValidate checks that
 * the positions form the unbroken run 1..n. ToReorderDiagsArg builds a ReorderDiagsArg with one
 * ReorderDiagArg per entry.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Validation;
    using TorsaNia.Common.BLL.Encounter;
    using EvmeTra.WebAPI.Common.Models;
    using System.Collections.Generic;
    using System.Linq;

    [TypeScriptCodeGen]
    public class ReorderDiagsModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diags")]
        [TypeScriptCodeGenReference("ReorderDiagModel", "", false)]
        public List<ReorderDiagModel> Diagnoses { get; set; } = new List<ReorderDiagModel>();

        public ReorderDiagsArg ToReorderDiagsArg()
        {
            // EncounterNoteId is unwrapped with .Value, so this throws InvalidOperationException
            // if it is null. Entries are copied in list order, not sorted by EncounterSeq.
            var args = new ReorderDiagsArg
            {
                EncounterNoteId = this.EncounterNoteId.Value,
                EncounterNoteRowVersion = this.EncounterNoteRowVersion
            };

            foreach (var diag in this.Diagnoses)
            {
                var argItem = new ReorderDiagArg
                {
                    DiagnosisId = diag.DiagnosisId,
                    EncounterSeq = diag.EncounterSeq
                };

                args.Diagnoses.Add(argItem);
            }

            return args;
        }

        protected override bool InternalValidate()
        {
            //EncounterSeq sequence

            base.InternalValidate();

            var i = 1;

            // Sorting first lets entries arrive in any order. For example, {3, 1, 2} sorts to 1,
            // 2, 3 and matches i at each step. {1, 2, 4} fails when 4 meets 3, and {1, 1, 2} fails
            // when the second 1 meets 2. A null EncounterSeq sorts first and never equals 1, so it
            // fails too. An empty list passes.
            foreach (var item in this.Diagnoses.OrderBy(d => d.EncounterSeq))
            {
                if (item.EncounterSeq != i++)
                {
                    var error = "Diagnoses are not in sequential order.";

                    this.ValidationErrors.Add(new BaseValidationError(error));
                    // Stops at the first mismatch, so at most one ordering error is added.
                    break;
                }
            }

            // The return value of base.InternalValidate is not used directly. Success means
            // ValidationErrors holds no error at all.
            return this.ValidationErrors.Count == 0;
        }
    }
}
