/*
 * Saves a patient allergy, either on its own or as part of an encounter, and keeps the allergy
 * list and the encounter's chart note in step. SaveToEncounter runs the encounter precondition
 * check and opens a transaction. It then calls the transactional Save, swaps the saved allergy
 * into the encounter patient's in-memory list, refreshes the note's allergies part unless the
 * encounter is finalized, and commits. The transactional Save takes a logical lock on the
 * patient's allergy list, reloads it, and rejects duplicates and conflicting 'No Known Allergies'
 * entries. It then saves and deactivates any active 'No Known' entry once a real allergy exists.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using System.Linq;

namespace TorsaNia.Common.BLL.Allergy
{
    /// <summary>
    /// transFactory, chartNoteUpdater and GetResponse come from EncounterCodeServiceBase, which the
    /// constructor fills through base.
    /// </summary>
    public class AllergyService : EncounterCodeServiceBase, IAllergyService
    {
        /// <summary>
        /// Takes the logical lock on a patient's allergy list in the transactional Save.
        /// </summary>
        readonly LogicalLockHelper logicalLockHelper;

        /// <summary>
        /// Supplies the encounter and the note whose lock SaveToEncounter releases at the end.
        /// </summary>
        readonly EncounterPreconditionChecker preconditionChecker;

        public AllergyService(
            LogicalLockHelper logicalLockHelper,
            ITransFactory transFactory,
            IEntityFactory entityFactory,
            IEntityFinder finder,
            ChartNoteUpdater chartNoteUpdater,
            EncounterPreconditionChecker preconditionChecker) :
            base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.logicalLockHelper = logicalLockHelper;
            this.preconditionChecker = preconditionChecker;
        }

        public EncounterResponse SaveToEncounter(
            AllergyEncounterServiceArgs arg,
            DravivelUserBLL currentUser)
        {
            // Finalized encounters can pass this check under IfFinalizedCanAddend, so the note
            // update below must test Finalized itself.
            var res = preconditionChecker.Check(
                args: arg,
                currentUserId: currentUser.DravivelUserId.Value,
                checkFinalized: FinalizeCheck.IfFinalizedCanAddend);

            if (!res.Success)
            {
                return new EncounterResponse
                {
                    Error = res.ResponseError
                };
            }

            var encNote = res.EncounterNote;
            var enc = res.Encounter;

            try
            {
                // Rejects an allergy belonging to another patient before anything is written; the
                // finally block still releases the note lock.
                if (arg.Allergy.PatientId != enc.PatientId)
                {
                    return new EncounterResponse(new ValidationErrors("Suspicious Arguments"));
                }

                using var trans = transFactory.CreateTrans();

                // Read before Save runs on the same object, so the branch below uses the state the
                // caller sent.
                var isNewAllergy = arg.Allergy.IsNew;
                var allergyRes = Save(trans, enc.Patient, arg.Allergy);

                if (allergyRes.HasError)
                {
                    return new EncounterResponse(allergyRes.Error);
                }

                // For an edited allergy every entry with the same id is dropped first, so the list
                // ends with exactly one entry for it; a new allergy is simply appended.
                if (!isNewAllergy)
                {
                    var allergies = enc.Patient.AllPatientAllergies
                        .Where(a => a.PatientAllergyId != allergyRes.Allergy.PatientAllergyId)
                        .ToList();

                    enc.Patient.AllPatientAllergies.Clear();

                    allergies.ForEach(a => enc.Patient.AllPatientAllergies.Add(a));
                }

                enc.Patient.AllPatientAllergies.Add(allergyRes.Allergy);

                // Prevent the encounter object and its nested objects from thinking
                // they were deleted.
                enc.Patient.AllPatientAllergies.AcceptChanges();

                var responseError = ResponseErrorHelper.HandleSaveErrors(
                    () =>
                    {
                        enc.AcceptChanges();

                        // The test != true covers both false and null; a finalized encounter keeps
                        // the saved allergy, but its note's allergies part is left unchanged and
                        // the note is not saved.
                        if (enc.Finalized != true)
                        {
                            chartNoteUpdater.UpdatePart(
                                enc,
                                encNote,
                                ChartElementIds.AllergiesPartID);

                            encNote.Save(trans);
                        }

                        encNote.AcceptChanges();
                        // Commit is the last step of the delegate, after the note save, so a
                        // failure earlier in the delegate leaves the transaction uncommitted.
                        trans.Commit();
                    },
                    encNote);

                return GetResponse(responseError, enc);
            }
            finally
            {
                // Runs on every exit from the try block, including the patient mismatch and
                // save-error returns; ?. tolerates a missing note.
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Owns its transaction and commits only when the transactional Save reports no error;
        /// otherwise the transaction is disposed without Commit.
        /// </summary>
        public AllergyResponse Save(PatientBLL patient, PatientAllergyBLL allergy)
        {
            using var trans = transFactory.CreateTrans();

            var res = Save(trans, patient, allergy);

            if (!res.HasError)
            {
                trans.Commit();
            }

            return res;
        }

        /// <summary>
        /// The caller owns the transaction and must commit it; SaveToEncounter does so after
        /// updating the note.
        /// </summary>
        public AllergyResponse Save(TransBLL trans, PatientBLL patient, PatientAllergyBLL allergy)
        {
            // Returns an edit conflict naming the lock holder when the allergy list lock cannot be
            // acquired.
            var lockResult = patient.AllPatientAllergies.LockAndReport(logicalLockHelper);

            if (!lockResult.AcquiredLock)
            {
                return new AllergyResponse(new EditConflictLock($"Allergies are currently being edited by {lockResult.LockingUserName}."));
            }

            trans.LockedObjects.Add(patient.AllPatientAllergies);

            // Re-load all patient allergies so that the context must retrieve them
            // from the database instead of the cache.
            patient.ReloadAllPatientAllergies();

            trans.LockedObjects.Add(allergy);

            if (AllergyAlreadyAdded(patient.AllPatientAllergies, allergy))
            {
                return new AllergyResponse(new ValidationErrors("Allergy already added."));
            }

            if (CannotAddNoKnown(patient, allergy))
            {
                return new AllergyResponse(new ValidationErrors("Cannot specify 'No Known Allergies' with other active allergies."));
            }

            var saveErrors = ResponseErrorHelper.HandleSaveErrors(
                () => allergy.Save(trans),
                allergy);

            if (saveErrors != null)
            {
                return new AllergyResponse(saveErrors);
            }

            // Saving a real allergy deactivates active 'No Known' entries; an active 'No Known'
            // entry never reaches here alongside other active allergies, because CannotAddNoKnown
            // rejected it.
            if (allergy.AllergyType != AllergyType.NoKnown)
            {
                var handleErrors = HandleNoKnownAllergies(trans, patient);

                if (handleErrors != null)
                {
                    return new AllergyResponse(handleErrors);
                }
            }

            return new AllergyResponse(allergy);
        }

        /// <summary>
        /// Stops at the first save error and returns it, leaving later 'No Known' entries
        /// untouched; returns null when every entry saved or none matched. Example: a patient with
        /// one active 'No Known' entry who gets a penicillin allergy ends with that entry inactive
        /// and its reason set.
        /// </summary>
        public static ResponseErrorBase HandleNoKnownAllergies(TransBLL trans, PatientBLL patient)
        {
            var noKnown = patient.AllPatientAllergies
                .Where(a => a.AllergyType == AllergyType.NoKnown && a.Active.Value)
                .ToList();

            foreach (var allergy in noKnown)
            {
                allergy.Active = false;
                allergy.InactiveReason = "Allergy or Intolerance specified.";

                var errors = ResponseErrorHelper.HandleSaveErrors(
                    () => allergy.Save(trans),
                    allergy);

                if (errors != null)
                {
                    return errors;
                }
            }

            return null;
        }

        /// <summary>
        /// Has the allergy, displayed in the UI, already been added to the patientAllergies list?
        /// Compare on name.
        /// </summary>
        /// <param name="patientAllergies"></param>
        /// <param name="newAllergy"></param>
        /// <returns></returns>
        public static bool AllergyAlreadyAdded(PatientAllergies patientAllergies, PatientAllergyBLL newAllergy)
        {
            // True only if the incoming allergy is new or active and some other active entry, with
            // a different id, compares equal via Equals. Example: editing an allergy to inactive
            // never counts as a duplicate, and a row is never compared with itself.
            return patientAllergies.Any(a =>
                (newAllergy.IsNew || newAllergy.Active.Value)
                && a.PatientAllergyId != newAllergy.PatientAllergyId
                && a.Active.Value
                && a.Equals(newAllergy));
        }

        public static bool CannotAddNoKnown(PatientBLL patient, PatientAllergyBLL newAllergy)
        {
            // True when the incoming entry is an active 'No Known' and any other active allergy
            // exists, including another 'No Known'. Example: a patient with an active latex
            // allergy cannot get an active 'No Known'; an inactive one passes.
            return newAllergy.AllergyType == AllergyType.NoKnown
                && newAllergy.Active.HasValue
                && newAllergy.Active.Value
                && patient.AllPatientAllergies.Any(a => a.Active == true && a.PatientAllergyId != newAllergy.PatientAllergyId);
        }
    }
}
