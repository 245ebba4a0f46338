/*
 * Changes the vitals of an encounter while the note returned by the precondition check is held.
 * Add and update share SaveVital and differ only in the delegate that supplies the vital: a new
 * one tied to the encounter, or the loaded one. Delete has its own path. In each, the vital is
 * written in a transaction created here, and that transaction goes to the base class's Save with
 * the encounter, note and vitals chart part. The note is released in a finally block.
 */
using System.Collections.Generic;
using System.Reflection;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    /// <summary>
    /// Records, changes and removes the vitals taken in an encounter, with its note locked and its
    /// vitals part made again.
    /// </summary>
    public class VitalService : EncounterCodeServiceBase, IVitalService
    {
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly VitalFactory vitalFactory;

        public VitalService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater,
            EncounterPreconditionChecker preconditionChecker, VitalFactory vitalFactory)
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.vitalFactory = vitalFactory;
        }

        public EncounterResponse AddVital(AddVitalArg arg, DravivelUserBLL currentUser)
        {
            return SaveVital(arg, currentUser, encounter =>
            {
                // The encounter's PatientId must be set; the new vital is tied to this encounter
                // before any fields are copied onto it.
                var vital = vitalFactory.Create(encounter.PatientId.Value);
                vital.EncounterId = encounter.EncounterId;
                return vital;
            });
        }

        public EncounterResponse UpdateVital(UpdateVitalArg arg, DravivelUserBLL currentUser)
        {
            return SaveVital(arg, currentUser, encounter =>
            {
                // A vital that loads but belongs to another encounter counts as missing. For
                // example, VitalId 7 stored under encounter 3 and called for encounter 5 gives
                // null, and SaveVital reports 7 not found.
                var vital = finder.SafeLoad<VitalBLL>(arg.VitalId.Value);
                return vital?.EncounterId == encounter.EncounterId ? vital : null;
            }, arg.VitalId);
        }

        public EncounterResponse DeleteVital(DeleteVitalArg arg, DravivelUserBLL currentUser)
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
                // The same encounter match as in update: a vital from another encounter is
                // reported as not found, not deleted.
                var vital = finder.SafeLoad<VitalBLL>(arg.VitalId.Value);
                if (vital == null || vital.EncounterId != encounter.EncounterId)
                {
                    return new EncounterResponse(new NotFoundError(typeof(VitalBLL), arg.VitalId.Value));
                }

                // On a delete error the transaction is disposed and not handed on; otherwise Save
                // receives it, so the removal and the note change go through together.
                var trans = transFactory.CreateTrans();
                var error = ResponseErrorHelper.HandleSaveErrors(() => vital.Delete(trans), vital);
                if (error != null)
                {
                    trans.Dispose();
                    return new EncounterResponse(error);
                }

                return Save(encounter, note, trans, chartNotePartsToUpdate: VitalParts);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        /// <summary>
        /// The only chart note part passed to Save after a vital change; a single list shared by
        /// every call.
        /// </summary>
        private static readonly IReadOnlyList<string> VitalParts = new List<string> { ChartElementIds.VitalsPartID };

        /// <summary>
        /// Copies the values onto the encounter's vital (a new one, or the one found) and saves it
        /// with the note in one transaction.
        /// </summary>
        private EncounterResponse SaveVital(AddVitalArg arg, DravivelUserBLL currentUser, System.Func<SelveMex.Common.BLL.Encounter.EncounterBLL, VitalBLL> getVital,
            int? vitalId = null)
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
                var vital = getVital(encounter);
                if (vital == null)
                {
                    // Only update passes vitalId; from add the error would carry 0.
                    return new EncounterResponse(new NotFoundError(typeof(VitalBLL), vitalId.GetValueOrDefault()));
                }

                // Copies each property declared directly on IVitalArg from the argument onto the
                // VitalBLL property of the same name. An interface's GetProperties leaves out
                // properties of interfaces it extends. Every such name must exist on VitalBLL with
                // a type the value fits, or the copy throws.
                foreach (PropertyInfo p in typeof(IVitalArg).GetProperties())
                {
                    typeof(VitalBLL).GetProperty(p.Name).SetValue(vital, p.GetValue(arg));
                }

                // Validation runs before a transaction is created, so an invalid vital returns
                // with nothing to dispose.
                if (!vital.Validate())
                {
                    return new EncounterResponse(new ValidationErrors(vital));
                }

                // The transaction is disposed here only on a save error; on success it passes to
                // Save, which is left to finish it with the note.
                var trans = transFactory.CreateTrans();
                var error = ResponseErrorHelper.HandleSaveErrors(() => vital.Save(trans), vital);
                if (error != null)
                {
                    trans.Dispose();
                    return new EncounterResponse(error);
                }

                return Save(encounter, note, trans, chartNotePartsToUpdate: VitalParts);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }
    }
}
