/*
 * Request model for recording that problems were reviewed against an encounter note. It checks
 * that the list is not empty and then hands its values to the business layer through ToArg. The
 * note's row version goes along with its id.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Problem;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
    [TypeScriptCodeGen]
    public class ProblemReviewModel : ModelBase
    {
        protected override bool InternalValidate()
        {
            // The base checks run first, and the empty-list error is added on top of any errors
            // they produced.
            base.InternalValidate();
            // An empty list fails validation even when every other check passed.
            if (ReviewedProblems.Count == 0)
            {
                ValidationErrors.Add(new PropertyValidationError("At least one problem must be reviewed.", nameof(ReviewedProblems)));
            }

            return ValidationErrors.Count == 0;
        }

        public ProblemReviewArg ToArg()
        {
            // ReviewedProblems is handed over by reference, so the argument and this model share
            // one list.
            return new ProblemReviewArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                ReviewedProblems = ReviewedProblems,
            };
        }

        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Reviewed Problems")]
        public List<ProblemReviewType> ReviewedProblems { get; set; } = new List<ProblemReviewType>();
    }
}
