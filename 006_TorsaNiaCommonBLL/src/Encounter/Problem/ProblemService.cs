/*
 * Records problem reviews for an encounter's patient and saves the encounter in the same
 * transaction. Review runs the precondition checks, writes one history row per requested review
 * type inside a new transaction, points the patient's LoadTrans at that transaction, and passes it
 * to the base Save along with the note. The finally block unlocks the note and rolls back if the
 * transaction is still open.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Charting;

namespace TorsaNia.Common.BLL.Encounter.Problem
{
    public class ProblemService : EncounterCodeServiceBase, IProblemService
    {
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly ITimeSvc timeSvc;

        public ProblemService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater, EncounterPreconditionChecker preconditionChecker, ITimeSvc timeSvc) : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.timeSvc = timeSvc;
        }

        /// <summary>
        /// An action may have marked a problem as reviewed, or the user may have marked the problem as reviewed via a button in qe
        /// </summary>
        public EncounterResponse Review(ProblemReviewArg arg, SelveMex.Common.BLL.User.DravivelUserBLL currentUser)
        {
            var preChecks = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preChecks.Success)
            {
                return new EncounterResponse
                {
                    Error = preChecks.ResponseError,
                };
            }
            var note = preChecks.EncounterNote;
            var encounter = preChecks.Encounter;

            //save the reviewed problems
            //have to set them on encounter in case the user changes the problem review and then runs the actions
            var trans = transFactory.CreateTrans();
            try
            {
                foreach (var problem in arg.ReviewedProblems)
                {

                    // Each entry gets its own history row with the same patient, reviewer and
                    // encounter. The date is read from timeSvc inside the loop, so rows from one
                    // call can carry slightly different times.
                    var problemReview = entityFactory.Create<ProblemReviewHistoryBLL>();
                    problemReview.PatientId = encounter.PatientId;


                    problemReview.ProblemReviewType = problem;
                    problemReview.ReviewerId = currentUser.DravivelUserId;
                    problemReview.ReviewDate = timeSvc.Now; 
                    problemReview.EncounterId = encounter.EncounterId;
                    problemReview.Save(trans);
                }
                // Before the encounter save, the patient is given the same transaction that holds
                // the new history rows.
                encounter.Patient.LoadTrans = trans;
                return Save(encounter, note, trans);
            }
            finally
            {
                note?.ReleaseLock();
                // If the transaction is still open on exit, for example after a history save
                // throws, it is rolled back and the history rows written above are discarded.
                if (trans.InTransaction)
                {
                    trans.Rollback();
                }
            }
        }
    }
}
