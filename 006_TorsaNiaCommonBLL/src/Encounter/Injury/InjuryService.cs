/*
 * Links patient injuries to an encounter and unlinks them, then saves the encounter with only the
 * injury part of the note listed for update. Each method first runs the precondition checker and
 * returns its error unchanged on failure. Otherwise it works on the encounter and note the checker
 * returned. After a successful check, a finally block releases the note's lock on every path,
 * including duplicate-link and missing-link validation errors and exceptions thrown by Save.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using System.Collections.Generic;
using System.Linq;


namespace TorsaNia.Common.BLL.Encounter.Injury
{
    public class InjuryService : EncounterCodeServiceBase, IInjuryService
    {
        /// <summary>
        /// The checker is injected separately from the dependencies handed to the base class, and
        /// only the two service methods use it.
        /// </summary>
        private readonly EncounterPreconditionChecker preconditionChecker;

        public InjuryService(ITransFactory transFactory, TorsaNia.Common.BLL.Encounter.Charting.ChartNoteUpdater chartNoteUpdater,
            IEntityFactory entityFactory, IEntityFinder finder, EncounterPreconditionChecker preconditionChecker) 
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
        }

        public EncounterResponse Associate(AssociateInjuryArg arg, DravivelUserBLL currentUser)
        {
            // A failed check returns before the try block, so no lock release is attempted on that
            // path.
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, checkLocked: true, checkFinalized: FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse()
                {
                    Error = checkResult.ResponseError
                };
            }

            var chartNote = checkResult.EncounterNote;
            var encounter = checkResult.Encounter;

            try
            {
                // Duplicates are matched by PatientInjuryId alone. For example, if the encounter
                // already holds injury 42, a second call for 42 returns a validation error and
                // nothing is saved.
                bool alreadyAssociated =
                    encounter.AllEncounterInjuries.Any(p => p.PatientInjuryId == arg.PatientInjuryId);
                if (alreadyAssociated)
                {
                    return new EncounterResponse(new ValidationErrors("The selected Patient Injury has already been associate with this Encounter."));
                }

                // The link is created through the entity factory, only PatientInjuryId is set
                // here, and the current user is passed when it is attached to the encounter.
                EncounterInjuryBLL encounterInjury = entityFactory.Create<EncounterInjuryBLL>();
                encounterInjury.PatientInjuryId = arg.PatientInjuryId;
                encounter.AddInjury(encounterInjury, currentUser);

                // Only InjuryPartID is listed, so Save is told to update just the injury section
                // of the note.
                return Save(encounter, chartNote, chartNotePartsToUpdate: new List<string>() { ChartElementIds.InjuryPartID });
            }
            finally
            {
                // The null-conditional call skips the release when the checker returned no note.
                chartNote?.ReleaseLock();
            }
        }

        public EncounterResponse Remove(RemoveInjuryArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, checkLocked: true, checkFinalized: FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse()
                {
                    Error = checkResult.ResponseError
                };
            }

            var chartNote = checkResult.EncounterNote;
            var encounter = checkResult.Encounter;

            try
            {
                // Find returns the first link with a matching PatientInjuryId, or null when none
                // exists. The null case becomes a validation error before anything is removed.
                var encounterInjury = encounter.AllEncounterInjuries.ToList()
                    .Find(p => p.PatientInjuryId == arg.PatientInjuryId);
                if (encounterInjury == null)
                {
                    return new EncounterResponse(new ValidationErrors("The selected Patient Injury is not associated with this Encounter."));
                }
                encounter.RemoveInjury(encounterInjury);

                return Save(encounter, chartNote, chartNotePartsToUpdate: new List<string>() { ChartElementIds.InjuryPartID });
            }
            finally
            {
                chartNote?.ReleaseLock();
            }
        }
    }
}
