/*
 * Request for ProblemService.Review. It holds the note id and row version that the precondition
 * checks receive, plus the review types to record. Each review type becomes one
 * ProblemReviewHistoryBLL row, and the list starts empty, so an empty list records no history.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Problem
{
    public class ProblemReviewArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Reviewed Problems")]
        public List<ProblemReviewType> ReviewedProblems { get; set; } = new List<ProblemReviewType>();
    }


}
