/*
 * Attaches health resources to a patient or to an encounter, and detaches them from an encounter.
 * The patient-level AddResource builds a record, stamps the injected current user as provider, and
 * saves it at once. The encounter overloads follow another path. They first run the precondition
 * checker, which yields the encounter and its note. They then edit the encounter's
 * AllEncounterPatientHealthDocs collection and pass the encounter and note to the base Save. Once
 * the checks pass, the note's lock is released in a finally block on every exit from the edit.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using System.Linq;

namespace TorsaNia.Common.BLL.Encounter.HealthResource
{
    public class HealthResourceService : EncounterCodeServiceBase, IHealthResourceService
    {
        private readonly EncounterPatientHealthFactory encounterPatientHealthFactory;
        private readonly EncounterPreconditionChecker preconditionChecker;
        /// <summary>
        /// Injected with the CurrentUser attribute. Only the patient-level AddResource reads it;
        /// the encounter overloads take the user as a parameter instead.
        /// </summary>
        private readonly DravivelUserBLL userBLL;

        public HealthResourceService(IEntityFactory entityFactory,
                                     IEntityFinder finder,
                                     ITransFactory transFactory,
                                     EncounterPatientHealthFactory encounterPatientHealthFactory,
                                     ChartNoteUpdater chartNoteUpdater,
                                     EncounterPreconditionChecker preconditionChecker,
                                     [CurrentUser] DravivelUserBLL userBLL
            ) : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.encounterPatientHealthFactory = encounterPatientHealthFactory;
            this.preconditionChecker = preconditionChecker;
            this.userBLL = userBLL;
        }

        /// <summary>
        /// Skips precondition and duplicate checks. The record is tied to the patient alone, saved
        /// immediately, and returned to the caller.
        /// </summary>
        public EncounterPatientHealthBLL AddResource(int patientId, int healthResourceId)
        {
            EncounterPatientHealthBLL epHealth = entityFactory.Create<EncounterPatientHealthBLL>();
            epHealth.PatientId = patientId;
            epHealth.HealthResourceId = healthResourceId;
            epHealth.WhoProvided = userBLL.DravivelUserId;
            epHealth.Save();
            return epHealth;
        }

        public EncounterResponse AddResource(IAddHealthResourceArg arg, DravivelUserBLL currentUser)
        {
            // If the check fails, its error is returned as is, before the try block, and the
            // encounter is not edited.
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value,
                true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse
                {
                    Error = checkResult.ResponseError,
                };
            }
            EncounterNoteBLL encNote = checkResult.EncounterNote;
            EncounterBLL enc = checkResult.Encounter;

            try
            {
                // Adding a resource the encounter already has returns the encounter unchanged
                // without saving, so repeated calls don't create duplicate records.
                if (enc.AllEncounterPatientHealthDocs.Any(h => h.HealthResourceId == arg.HealthResourceId))
                {
                    return new EncounterResponse { Encounter = enc };
                }

                // A null result becomes a NotFoundError that carries the requested resource id.
                HealthResourceBLL resource = finder.SafeLoad<HealthResourceBLL>(arg.HealthResourceId.Value);
                if (resource == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(HealthResourceBLL), arg.HealthResourceId.Value));
                }

                // The factory builds the record from the encounter, so WhoProvided may already be
                // filled. The current user is used only when it is empty.
                EncounterPatientHealthBLL epHealth = encounterPatientHealthFactory.Create(enc);
                epHealth.HealthResourceId = arg.HealthResourceId;
                if (!epHealth.WhoProvided.HasValue)
                {
                    epHealth.WhoProvided = currentUser.DravivelUserId;
                }

                // The record is not saved on its own; it is persisted through Save together with
                // the encounter and its note.
                enc.AllEncounterPatientHealthDocs.Add(epHealth);

                return Save(enc, encNote);
            }
            finally
            {
                // Runs after the early returns as well as after Save, so the note's lock is
                // released on every exit.
                encNote?.ReleaseLock();
            }
        }

        public EncounterResponse DeleteResource(IDeletePatientHealthArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value,
                true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse
                {
                    Error = checkResult.ResponseError,
                };
            }
            EncounterNoteBLL encNote = checkResult.EncounterNote;
            EncounterBLL enc = checkResult.Encounter;

            try
            {
                // The lookup uses the record's own id, not the HealthResourceId used when adding.
                // A miss is reported as a NotFoundError with that record id.
                EncounterPatientHealthBLL epHealth = enc.AllEncounterPatientHealthDocs.FirstOrDefault(d => d.EncounterPatientHealthId == arg.EncounterPatientHealthId);
                if (epHealth == null)
                {
                    return new EncounterResponse(new NotFoundError(
                        typeof(EncounterPatientHealthBLL),
                        arg.EncounterPatientHealthId.Value));
                }
                // Removal only changes the encounter's collection; the deletion takes effect
                // through the Save below.
                enc.AllEncounterPatientHealthDocs.Remove(epHealth);

                return Save(enc, encNote);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }
    }
}
