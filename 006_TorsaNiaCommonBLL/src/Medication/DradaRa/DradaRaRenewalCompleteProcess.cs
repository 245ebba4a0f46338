/*
 * Runs a renewal follow-up in two calls on one instance. UpdateMed asks the follow-up adapter
 * whether the renewal can be processed, loads its interface task payload into renewal arguments,
 * and copies the NDC and prescription number onto the medication when the renewal is approved.
 * Complete then records the RxMed step, saves the renewal and passes the same arguments to the
 * adapter's Process. The renewal, task and arguments fields carry state from the first call to the
 * second, so UpdateMed must run first. A null renewal id makes both calls return an empty response
 * without doing any work.
 */
using System.Threading;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class DradaRaRenewalCompleteProcess
    {
        private readonly TransBLL trans;
        private readonly IEntityFinder finder;
        private readonly int? renewalId;
        private readonly DradaraFollowUpProcessorAdapter followUpProcessor;
        private readonly DravivelUserBLL currentUser;
        private readonly MedicationBLL med;
        /// <summary>
        /// Set only by UpdateMed once the adapter accepts the renewal; Complete treats a null value
        /// here as not found.
        /// </summary>
        private DradaraRenewalBLL renewal;
        private InterfaceTaskBLL task;
        private DradaraRenewalArgsV2 renewalArgsV2;
        /// <summary>
        /// Each flag starts at 0 and is set to 1 by its method, so a second call to the same method
        /// throws, even from another thread.
        /// </summary>
        private int canProcessCalled;
        private int completeCalled;

        public DradaRaRenewalCompleteProcess(TransBLL trans,
                                                 IEntityFinder finder,
                                                 int? renewalId,
                                                 DradaraFollowUpProcessorAdapter followUpProcessor,
                                                 [CurrentUser] DravivelUserBLL currentUser,
                                                 MedicationBLL med)
        {
            this.trans = trans;
            this.finder = finder;
            this.renewalId = renewalId;
            this.followUpProcessor = followUpProcessor;
            this.currentUser = currentUser;
            this.med = med;
        }

        public DradaRaRenewalResponse UpdateMed()
        {
            // CompareExchange returns the previous value, so a nonzero result means this instance
            // already ran UpdateMed.
            if (Interlocked.CompareExchange(ref this.canProcessCalled, 1, 0) != 0)
            {
                throw new DravivelException("CanProcess can only be called once per instance.");
            }

            if (!this.renewalId.HasValue)
            {
                return new DradaRaRenewalResponse();
            }
            // The adapter does its own loading, patient access check and can-process check, and
            // returns the loaded renewal on success; its error, such as not found, forbidden or
            // validation, is returned unchanged.
            var canProcessResult = this.followUpProcessor.CanProcess(trans, currentUser, renewalId.Value);
            if (canProcessResult.HasError)
            {
                return new DradaRaRenewalResponse(canProcessResult.Error);
            }

            this.renewal = canProcessResult.Renewal;
            // InterfaceTaskId is read with .Value, so the renewal must have an interface task for
            // this step to succeed.
            this.task = this.finder.SafeLoad<InterfaceTaskBLL>(renewal.InterfaceTaskId.Value);
            this.renewalArgsV2 =
                new DradaraRenewalArgsV2(renewal, RxRenewalRequestMessage.FromXMLMessage(task.Payload));
            // The arguments are built for every accepted renewal so that Complete can use them,
            // but only an approved renewal changes the medication.
            if (renewal.Status == DradaraRenewalStatus.Approved)
            {
                med.Code = this.renewalArgsV2.NDC;
                med.InputCode = this.renewalArgsV2.NDC;
                med.PrescriptionNumber = this.renewalArgsV2.PrescriptionNumber;
            }

            return new DradaRaRenewalResponse();
        }

        public DradaRaRenewalResponse Complete()
        {
            if (Interlocked.CompareExchange(ref this.completeCalled, 1, 0) != 0)
            {
                throw new DravivelException("Complete can only be called once per instance");
            }

            if (!this.renewalId.HasValue)
            {
                return new DradaRaRenewalResponse();
            }

            // This is null when UpdateMed was never called, or when it returned early because the
            // adapter reported an error.
            if (this.renewal == null)
            {
                return new DradaRaRenewalResponse(new NotFoundError(typeof(DradaraRenewalBLL), this.renewalId.Value));
            }

            // When we call CanProcess and Process, these include a clone of this transaction, so
            // we need to save changes before that, and set LastCompletedStep to the step that is
            // being completed, so that if there is an exception in Process, we will start with
            // Process on the next run, rather than repeating this step. If we don't do this, the
            // call to CanProcess will fail because the medication will have already been updated
            // by this step.
            this.renewal.LastCompletedStep = DradaraRenewalStep.RxMed;
            this.renewal.Save(this.trans);

            // Process runs on the same transaction in which the step was just saved, and any error
            // it reports is returned in the response.
            var processResult = this.followUpProcessor.Process(this.trans, this.renewalArgsV2);
            if (processResult.HasError)
            {
                return new DradaRaRenewalResponse(processResult.Error);
            }

            return new DradaRaRenewalResponse();
        }
    }
}
