/*
 * Denies a renewal that is still Not Processed and is not multi-step. The class acts as its own
 * coordinator callbacks, so a message the follow-up processor gives to ShowInfo becomes the
 * validation error text. Deny loads the renewal and its interface task and builds renewal
 * arguments. Then, inside a new transaction, it finds the task linked to the renewal id, locks and
 * refreshes it, and adds it to the transaction's locked objects before asking the processor
 * whether the denial can go ahead. The status, reason and note are saved and the processor's
 * Process runs in that same transaction, which is committed only after every step succeeds. The
 * other callbacks throw NotImplementedException.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class DradaRaRenewalDenyProcess : IDradaraRenewalCoordinatorCallbacks
    {
        private readonly IEntityFinder finder;
        private readonly DradaraFollowUpProcessorV2 followUpProcessor;
        private readonly ITransFactory transFactory;
        /// <summary>
        /// Holds the message from the last ShowInfo call made during CanProcess; Deny resets it
        /// before each run so a message from an earlier call is not reported.
        /// </summary>
        private string denyError;

        public DradaRaRenewalDenyProcess(IEntityFinder finder, DradaraFollowUpProcessorV2 followUpProcessor, ITransFactory transFactory)
        {
            this.finder = finder;
            this.followUpProcessor = followUpProcessor;
            this.transFactory = transFactory;
        }

        public DradaRaRenewalResponse Deny(int dradaraRenewalId, DradaraDenialReasonVTwo? denyReason, string denialNote)
        {
            var renewal = this.finder.SafeLoad<DradaraRenewalBLL>(dradaraRenewalId);

            if (renewal == null)
            {
                return new DradaRaRenewalResponse(new NotFoundError(typeof(DradaraRenewalBLL), dradaraRenewalId));
            }

            if (renewal.Status != DradaraRenewalStatus.NotProcessed)
            {
                return new DradaRaRenewalResponse(new ValidationErrors("Renewal must be in Not Processed status to be denied."));
            }

            // Multistep is nullable: only an explicit true blocks the denial, while null or false
            // lets it go ahead.
            if (renewal.Multistep == true)
            {
                return new DradaRaRenewalResponse(new ValidationErrors("Renewal is in a multi-step process and cannot be denied at this stage."));
            }

            var task = this.finder.SafeLoad<InterfaceTaskBLL>(renewal.InterfaceTaskId.Value);
            var renewalArgs = new DradaraRenewalArgsV2(renewal, RxRenewalRequestMessage.FromXMLMessage(task.Payload));
            this.denyError = null; // Autofac introduces a challenge here in that it doesn't support optional parameters
                                   // so let's just set this to null explicity.

            using (var denyTrans = this.transFactory.CreateTrans())
            {
                // Only the first task whose DRADARA_RENEWAL_ID matches is used; any further
                // matches are ignored.
                var dradaRaTask = this.finder.Search<TaskBLL>("", new Predicate("DRADARA_RENEWAL_ID", Operator.Equals, renewal.DradaraRenewalId.Value))
                                                 .FirstOrDefault();
                if (dradaRaTask == null)
                {
                    return new DradaRaRenewalResponse(new NotFoundError(typeof(TaskBLL),renewal.DradaraRenewalId.Value));
                }
                // LockAndReport says whether the lock was acquired; when it was not, the report is
                // wrapped in an EditConflictLock error and nothing has been saved yet.
                var result = dradaRaTask.LockAndReport();
                if (!result.AcquiredLock)
                {
                    return new DradaRaRenewalResponse(new EditConflictLock(dradaRaTask, result));
                }
                dradaRaTask.Refresh(false);
                denyTrans.LockedObjects.Add(dradaRaTask);
                // Passing this as the callbacks lets the processor call ShowInfo, and that text
                // replaces the default message below.
                if (!this.followUpProcessor.CanProcess(denyTrans, this, renewalArgs))
                {
                    return new DradaRaRenewalResponse(new ValidationErrors(this.denyError ?? "Renewal cannot be denied at this time."));
                }

                // Save and Process both run on denyTrans, and its Commit is reached only after
                // Process returns true.
                renewal.Status = DradaraRenewalStatus.Denied;
                renewal.DenialReasonV2 = denyReason;
                renewal.DenialNote = denialNote;
                renewal.Save(denyTrans);

                if (!this.followUpProcessor.Process(denyTrans, renewalArgs))
                {
                    return new DradaRaRenewalResponse(
                        new ValidationErrors("Unexpected error.  Try again and if this continues, please contact support."));
                }

                denyTrans.Commit();

                return new DradaRaRenewalResponse();
            }
        }

        public void ShowInfo(string info)
        {
            // Keeps only the latest message; a second call overwrites it, whereas
            // DradaraRenewalCoordinatorCallbacks throws on a second call.
            this.denyError = info;
        }

        public bool EditEncounter(TransBLL trans, EncounterBLL encounter)
        {
            throw new System.NotImplementedException();
        }

        public MedicationBLL FindNewMed(TransBLL trans, EncounterBLL encounter, IDradaraRenewalArgs args)
        {
            throw new System.NotImplementedException();
        }

        public bool ShowDURIfNessecary(TransBLL trans, EncounterBLL enc, bool isControlledSubstance)
        {
            throw new System.NotImplementedException();
        }

        public bool ShowMedConfirmation(TransBLL trans, EncounterBLL enc, MedicationBLL med)
        {
            throw new System.NotImplementedException();
        }
    }
}
