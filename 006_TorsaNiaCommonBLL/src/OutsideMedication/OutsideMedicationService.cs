/*
 * Saves a patient's outside medications under a logical lock and inside a transaction, either on
 * its own or as part of an encounter. The core save locks the patient's outside medication list
 * and reloads it. It then enforces the 'No Known Medications' rule, saves the medication, and
 * deactivates current 'No Known Medications' entries when some other medication is added. The
 * encounter path checks preconditions and runs that core save in a shared transaction. It then
 * reloads the patient's medication lists and refreshes the chart note when the encounter is not
 * finalized, then commits. Only the method that creates the transaction commits it, and only when
 * no error came back.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.OutsideMedication
{
    public class OutsideMedicationService : IOutsideMedicationService
    {
        private readonly ITransFactory transFactory;
        private readonly LogicalLockHelper logicalLockHelper;
        private readonly NoKnownMedsChecker noKnownMedsChecker;
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly ChartNoteUpdater chartNoteUpdater;

        public OutsideMedicationService(
            ITransFactory transFactory,
            LogicalLockHelper logicalLockHelper,
            NoKnownMedsChecker noKnownMedsChecker,
            EncounterPreconditionChecker preconditionChecker,
            ChartNoteUpdater chartNoteUpdater)
        {
            this.transFactory = transFactory;
            this.logicalLockHelper = logicalLockHelper;
            this.noKnownMedsChecker = noKnownMedsChecker;
            this.preconditionChecker = preconditionChecker;
            this.chartNoteUpdater = chartNoteUpdater;
        }

        /// <summary>
        /// Returns the encounter on success, or an error; every early return disposes the
        /// transaction without a Commit.
        /// </summary>
        public EncounterResponse SaveToEncounter(OutsideMedEncounterServiceArgs arg, DravivelUserBLL currentUser)
        {
            var preconditionResult = preconditionChecker.Check(
                arg,
                currentUser.DravivelUserId.Value,
                true,
                FinalizeCheck.IfFinalizedCanAddend);

            // This returns before the try, so the finally's ReleaseLock does not run on this path.
            if (!preconditionResult.Success)
                return new EncounterResponse
                {
                    Error = preconditionResult.ResponseError
                };

            var encNote = preconditionResult.EncounterNote;
            var enc = preconditionResult.Encounter;

            try
            {
                using (var t = transFactory.CreateTrans())
                {
                    var medPatId = arg.OutsideMed.PatientId;
                    var encPatId = enc.PatientId;

                    if (medPatId != encPatId) return new EncounterResponse(new ValidationErrors("Suspicious Arguments"));

                    // Uses the overload that takes t, so nothing is committed here; the only
                    // commit is at the end of the lambda below.
                    var saveResp = Save(t, enc.Patient, arg.OutsideMed);
                    if (saveResp.HasError)
                        return new EncounterResponse(saveResp.Error);

                    // Setting LoadTrans before reloading makes the reloads use t, the transaction
                    // holding the uncommitted save.
                    enc.Patient.LoadTrans = t;
                    enc.Patient.ReloadCurrentMedications();
                    enc.Patient.ReloadAllPatientOutsideMedications();

                    var error = ResponseErrorHelper.HandleSaveErrors(() =>
                    {
                        enc.AcceptChanges();
                        // A finalized encounter keeps its chart note unchanged, but the
                        // transaction is still committed.
                        if (enc.Finalized != true)
                        {
                            chartNoteUpdater.UpdatePart(enc, encNote, ChartElementIds.CurrentMedicationsPartID);
                            encNote.Save(t);
                        }

                        encNote.AcceptChanges();
                        // Commit is the last step, so any exception earlier in the lambda prevents
                        // it and is reported as the returned error.
                        t.Commit();
                    }, encNote);
                    return GetResponse(error, enc);
                }
            }
            finally
            {
                // Runs on every exit from the try, including the patient-mismatch and save-error
                // returns.
                encNote?.ReleaseLock();
            }
        }

        public EncounterResponse GetResponse(ResponseErrorBase error, EncounterBLL enc)
        {
            return error == null
                ? new EncounterResponse {Encounter = enc}
                : new EncounterResponse {Error = error};
        }

        /// <summary>
        /// This overload creates its own transaction and commits only when the core save reports no
        /// error.
        /// </summary>
        public OutsideMedResponse Save(PatientBLL patient, PatientOutsideMedicationBLL outsideMed)
        {
            using (var trans = transFactory.CreateTrans())
            {
                var response = Save(trans, patient, outsideMed);

                if (!response.HasError)
                    trans.Commit();

                return response;
            }
        }

        /// <summary>
        /// This overload never commits, because the caller owns trans. The order is: lock,
        /// register, reload, validate, save, then clear 'No Known Medications' entries. It returns
        /// at the first failure.
        /// </summary>
        public OutsideMedResponse Save(TransBLL trans, PatientBLL patient, PatientOutsideMedicationBLL outsideMed)
        {
            var lockResult = patient.AllPatientOutsideMedications.LockAndReport(logicalLockHelper);

            // If another user holds the lock, the response names them and nothing is saved.
            if (!lockResult.AcquiredLock)
                return new OutsideMedResponse(new EditConflictLock(
                    $"Outside medications are currently being edited by {lockResult.LockingUserName}."));

            trans.LockedObjects.Add(patient.AllPatientOutsideMedications);

            // Force a reload after the lock acquired to make sure they aren't editing stale data.
            patient.ReloadAllPatientOutsideMedications();

            trans.LockedObjects.Add(outsideMed);

            // The conflict check runs against the list just reloaded under the lock.
            if (!noKnownMedsChecker.CanAddNoKnownMeds(outsideMed, patient))
                return new OutsideMedResponse(
                    new ValidationErrors("Cannot specify 'No Known Medications' with other active Medications."));

            var error = ResponseErrorHelper.HandleSaveErrors(() => { outsideMed.Save(trans); }, outsideMed);

            if (error != null)
                return new OutsideMedResponse(error);

            // Adding any other medication type deactivates the patient's current 'No Known
            // Medications' entries in the same transaction.
            if (outsideMed.OutsideMedicationType != OutsideMedicationType.NoKnownMedications)
            {
                var removeError = RemoveNoKnownMeds(trans, patient);

                if (removeError != null)
                    return new OutsideMedResponse(removeError);
            }

            return new OutsideMedResponse(outsideMed);
        }

        /// <summary>
        /// Deactivates each current 'No Known Medications' entry and saves it into trans, then
        /// returns the first save error or null. ToList snapshots the matches before they are
        /// changed. Example: with two such entries where the second save fails, the first is
        /// already saved as inactive in trans. The error is returned, and Save's callers then skip
        /// the commit.
        /// </summary>
        public static ResponseErrorBase RemoveNoKnownMeds(TransBLL trans, PatientBLL patient)
        {
            foreach (var noKnownMed in patient.AllPatientOutsideMedications.Where(p =>
                    p.IsCurrent && p.OutsideMedicationType == OutsideMedicationType.NoKnownMedications).ToList())
            {
                noKnownMed.Active = false;
                noKnownMed.InactiveReason = "Outside Medication added.";

                var error = ResponseErrorHelper.HandleSaveErrors(() => { noKnownMed.Save(trans); }, noKnownMed);

                if (error != null)
                    return error;
            }

            return null;
        }
    }
}
