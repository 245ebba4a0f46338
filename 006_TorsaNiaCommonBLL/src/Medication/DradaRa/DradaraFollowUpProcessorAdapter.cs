/*
 * Wraps an IDradaraFollowUpProcessor so that its results come back as response objects for renewal
 * follow-up. CanProcess loads the renewal, checks the current user's restricted access to the
 * renewal's patient, parses the interface task payload into a renewal request message and asks the
 * processor whether it can proceed. A message the processor passes to ShowInfo becomes a
 * validation error. Process forwards prepared arguments to the processor and turns a false result
 * into a generic validation error. Each operation may run only once per instance, and separate
 * flags track the two.
 */
using System.Threading;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class DradaraFollowUpProcessorAdapter
    {
        private readonly IEntityFinder finder;
        private readonly IAccessCheck accessCheck;
        private readonly IDradaraFollowUpProcessor followUpProcessor;
        private readonly ITransFactory transFactory;
        private int canProcessCalled;
        private int processCalled;

        public DradaraFollowUpProcessorAdapter(IEntityFinder finder, IAccessCheck accessCheck,
            IDradaraFollowUpProcessor followUpProcessor, ITransFactory transFactory)
        {
            this.finder = finder;
            this.accessCheck = accessCheck;
            this.followUpProcessor = followUpProcessor;
            this.transFactory = transFactory;
        }

        /// <summary>
        /// Opens its own transaction just for the check and disposes of it on return; this overload
        /// never commits it.
        /// </summary>
        public DradaraFollowUpProcessorResponse CanProcess(DravivelUserBLL currentUser, int renewalId)
        {
            using (var trans = this.transFactory.CreateTrans())
            {
                return CanProcess(trans, currentUser, renewalId);
            }
        }

        public DradaraFollowUpProcessorResponse CanProcess(TransBLL trans, DravivelUserBLL currentUser, int renewalId)
        {
            // The flag is kept in this overload, so a call through either overload uses up the one
            // allowed call.
            if (Interlocked.CompareExchange(ref this.canProcessCalled, 1, 0) != 0)
            {
                throw new DravivelException("CanProcess can only be called once per instance.");
            }

            var getRenRes = GetRenewalAndMessage(renewalId, currentUser);
            if (getRenRes.Error != null)
            {
                return new DradaraFollowUpProcessorResponse(getRenRes.Error);
            }

            // A new callbacks object for each check collects the ShowInfo message from the
            // processor.
            var callbacks = new DradaraRenewalCoordinatorCallbacks();
            if (this.followUpProcessor.CanProcess(trans, callbacks, new DradaraRenewalArgsV2(getRenRes.Renewal, getRenRes.Message)))
            {
                // A success that comes with a message counts as an invalid state, so the method
                // throws instead of returning either result.
                if (!string.IsNullOrEmpty(callbacks.InfoMessage))
                {
                    throw new DravivelException("Invalid state: CanProcess returned true, but ShowMessage was called");
                }

                return new DradaraFollowUpProcessorResponse(getRenRes.Renewal);
            }

            // When the processor refuses, the callbacks' message becomes the validation error;
            // that message is null if ShowInfo was never called.
            return new DradaraFollowUpProcessorResponse(new ValidationErrors(callbacks.InfoMessage));
        }

        public DradaraFollowUpProcessorResponse Process(TransBLL trans, IDradaraRenewalArgs args)
        {
            if (Interlocked.CompareExchange(ref this.processCalled, 1, 0) != 0)
            {
                throw new DravivelException("Process can only be called once per instance");
            }

            if (!this.followUpProcessor.Process(trans, args))
            {
                return new DradaraFollowUpProcessorResponse(new ValidationErrors("Unexpected error.  Try again and if this continues, please contact support."));
            }

            return new DradaraFollowUpProcessorResponse();
        }

        /// <summary>
        /// The tuple holds either an error with a null renewal and message, or a null error with
        /// both filled, so callers check Error first.
        /// </summary>
        private (ResponseErrorBase Error, DradaraRenewalBLL Renewal,
            SelveMex.Common.Shared.Interfaces.NCPDP2017071.RxRenewalRequestMessage Message) GetRenewalAndMessage(
                int renewalId, DravivelUserBLL currentUser)
        {
            var renewal = this.finder.SafeLoad<DradaraRenewalBLL>(renewalId);
            if (renewal == null)
            {
                return (NotFoundError.ForEntity<DradaraRenewalBLL>(renewalId), null, null);
            }

            // A renewal with no patient skips the access check entirely.
            if (renewal.PatientId != null)
            {
                if (!this.accessCheck.RestrictedCheck(renewal.PatientId.Value, currentUser.DravivelUserId.Value))
                {
                    return (new ForbiddenError("You do not have access to this patient's information."), null, null);
                }
            }

            // InterfaceTaskId is read with .Value, so the renewal must have an interface task for
            // this to succeed.
            var task = this.finder.SafeLoad<InterfaceTaskBLL>(renewal.InterfaceTaskId.Value);
            var message = SelveMex.Common.Shared.Interfaces.NCPDP2017071.RxRenewalRequestMessage.FromXMLMessage(task.Payload);

            return (null, renewal, message);
        }
    }
}
