/*
 * Changes an encounter's radiology orders while the note returned by the precondition check is
 * held. Each of the three operations follows the same path: it runs the check and finds the code
 * or the existing order. It then changes the encounter's order list or the order and hands the
 * encounter and note to the base class's Save, passing no transaction. Once the check has
 * succeeded, the note is released in a finally block, whether the call returns a result, returns
 * not found or throws.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Radiology
{
    /// <summary>
    /// Adds, changes and removes an encounter's radiology orders, with its note locked and its
    /// coded parts made again.
    /// </summary>
    public class RadiologyService : EncounterCodeServiceBase, IRadiologyService
    {
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly RadiologyFactory radiologyFactory;

        public RadiologyService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater,
            EncounterPreconditionChecker preconditionChecker, RadiologyFactory radiologyFactory)
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.radiologyFactory = radiologyFactory;
        }

        public EncounterResponse AddRadiology(AddUpdateRadiologyArg arg, DravivelUserBLL currentUser)
        {
            // A failed check returns before the try, so on that path there is no note to release
            // and the check's error is passed back as it is.
            var preChecks = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preChecks.Success)
            {
                return new EncounterResponse { Error = preChecks.ResponseError };
            }

            var note = preChecks.EncounterNote;
            var encounter = preChecks.Encounter;
            try
            {
                // ClinicalCodeId must be set, since Value throws on null; a code that does not
                // load gives a not-found error and no order is created.
                var code = finder.SafeLoad<RadiologyCodeBLL>(arg.ClinicalCodeId.Value);
                if (code == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(RadiologyCodeBLL), arg.ClinicalCodeId.Value));
                }

                // The new order is built from the code, the current user and the encounter, added
                // to the encounter's list, and only then filled from the argument.
                var radiology = radiologyFactory.Create(code, currentUser, encounter);
                encounter.AllRadiologyOrders.Add(radiology);
                SetRadiologyProperties(arg, radiology);
                return Save(encounter, note, null);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        public EncounterResponse UpdateRadiology(AddUpdateRadiologyArg arg, DravivelUserBLL currentUser)
        {
            var preChecks = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preChecks.Success)
            {
                return new EncounterResponse { Error = preChecks.ResponseError };
            }

            var note = preChecks.EncounterNote;
            var encounter = preChecks.Encounter;
            try
            {
                // Only orders already in this encounter's list are searched, so an id belonging to
                // another encounter comes back as not found.
                var radiology = encounter.AllRadiologyOrders.FirstOrDefault(r => r.RadiologyId == arg.RadiologyId);
                if (radiology == null)
                {
                    // GetValueOrDefault reports a missing id as 0 in the error.
                    return new EncounterResponse(new NotFoundError(typeof(RadiologyBLL), arg.RadiologyId.GetValueOrDefault()));
                }

                SetRadiologyProperties(arg, radiology);
                return Save(encounter, note, null);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        public EncounterResponse DeleteRadiology(DeleteRadiologyArg arg, DravivelUserBLL currentUser)
        {
            var preChecks = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preChecks.Success)
            {
                return new EncounterResponse { Error = preChecks.ResponseError };
            }

            var note = preChecks.EncounterNote;
            var encounter = preChecks.Encounter;
            try
            {
                var radiology = encounter.AllRadiologyOrders.FirstOrDefault(r => r.RadiologyId == arg.RadiologyId);
                if (radiology == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(RadiologyBLL), arg.RadiologyId.Value));
                }

                // The encounter itself removes the order, and the changed encounter then goes to
                // Save.
                encounter.RemoveRadiology(radiology);
                return Save(encounter, note, null);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        /// <summary>
        /// Copies the argument onto an order. BillStatus is kept when the argument has null, and
        /// every other plain field is overwritten even with null. ActionGuid is taken only for a
        /// new order, and the modifier strings go to the base class's HandleModifiers.
        /// </summary>
        public void SetRadiologyProperties(AddUpdateRadiologyArg arg, RadiologyBLL radiology)
        {
            radiology.SetRowVersion(arg.RowVersion);
            radiology.BillStatus = arg.BillStatus ?? radiology.BillStatus;
            radiology.OutsideProviderId = arg.OutsideProviderId;
            radiology.Note = arg.Note;
            radiology.OrderingProviderId = arg.OrderingProviderId;
            radiology.RequestStatus = arg.RequestStatus;
            radiology.TestDate = arg.TestDate;
            radiology.PregnancyStatus = arg.PregnancyStatus;
            radiology.PregnancyStatusDesc = arg.PregnancyStatusDesc;
            radiology.Radiologist = arg.Radiologist;
            radiology.CompletedDate = arg.DateCompleted;
            radiology.ShowOnStatement = arg.ShowOnStatement;

            // Once the order exists its ActionGuid is fixed, so an update cannot change it.
            if (radiology.IsNew)
            {
                radiology.ActionGuid = arg.ActionGuid;
            }

            HandleModifiers(radiology.AllRadiologyModifiers, arg.Modifiers);
        }
    }
}
