/*
 * Adds, updates and deletes labs on an encounter. AddLab, DeleteLab and the note-saving branch of
 * UpdateLab follow one sequence: EncounterPreconditionChecker.Check returns the encounter and its
 * note, the lab set is changed in memory, the base class Save persists encounter and note, and a
 * finally block releases the note's lock. UpdateLabOnly skips the note: it loads the lab by id,
 * checks only the encounter, and saves the lab on its own in the Review save context.
 * SetLabProperties is the copy step from request to lab that all add and update paths share.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.ResponseError;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Charting;

namespace TorsaNia.Common.BLL.Encounter.Lab
{
    public class LabService : EncounterCodeServiceBase, ILabService
    {

        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly LabFactory labFactory;

        public LabService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater, EncounterPreconditionChecker preconditionChecker, LabFactory labFactory) : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.labFactory = labFactory;
        }

        /// <summary>
        /// Add a lab to the encounter
        /// </summary>
        public EncounterResponse AddLab(AddUpdateLabArg arg, SelveMex.Common.BLL.User.DravivelUserBLL currentUser)
        {
            // On failure the checker's error is returned as is. This happens before the try block,
            // so ReleaseLock is not called on this path.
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
            try
            {
                // A null result from SafeLoad means there is no code with this id, and the caller
                // gets a NotFoundError for LabCodeBLL with the requested id.
                var code = finder.SafeLoad<LabCodeBLL>(arg.ClinicalCodeId.Value);
                if (code == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(LabCodeBLL), arg.ClinicalCodeId.Value));
                }

                // The lab is built from the loaded code, the current user and the encounter, then
                // attached to the encounter before its fields are copied from the request.
                var lab = labFactory.Create(code, currentUser, encounter);

                encounter.AddLab(lab);
                SetLabProperties(arg, lab);
                // Null is passed here, while ProblemService passes its own transaction, so no
                // transaction is opened by this method.
                return Save(encounter, note, null); //we save normally in these cases
            }
            finally
            {
                // Runs on every exit once the checks have passed, so the note is unlocked even
                // when the code is missing or saving throws.
                note?.ReleaseLock();
            }

        }

        /// <summary>
        /// Update a lab code on an encounter
        /// </summary>
        public EncounterResponse UpdateLab(AddUpdateLabArg arg, SelveMex.Common.BLL.User.DravivelUserBLL currentUser)
        {
            //if update encounter note == false, call other function that just updates the lab
            if (arg.UpdateEncounterNote == false)
            {
                // Returns straight away, before Check, so the note checks and lock handling below
                // do not apply to this call.
                return UpdateLabOnly(arg, currentUser);
            }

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
            try
            {
                // The lab must already be on this encounter. A LabId from another encounter is
                // reported as NotFoundError rather than updated.
                var code = encounter.AllLabs.FirstOrDefault(p => p.LabId == arg.LabId);
                if (code == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(LabBLL), arg.LabId.Value));
                }

                SetLabProperties(arg, code);

                return Save(encounter, note, null); //we save normally in these cases
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        /// <summary>
        /// Update lab only, don't update encounter note. Used in review, and called in UpdateLab if UpdateEncounterNote is false
        /// </summary>
        public EncounterResponse UpdateLabOnly(AddUpdateLabArg updateLabArg, SelveMex.Common.BLL.User.DravivelUserBLL currentUser)
        {
            // This path starts from the lab rather than the note, so the encounter is found
            // through the lab's EncounterId.
            var lab = finder.SafeLoad<LabBLL>(updateLabArg.LabId.Value);
            if (lab == null)
            {
                return new EncounterResponse((TorsaNia.Common.BLL.ResponseError.ResponseErrorBase)new TorsaNia.Common.BLL.ResponseError.NotFoundError(typeof(LabBLL), updateLabArg.LabId.Value));
            }

            // CheckEncounter takes only the encounter and user ids, without the request, the true
            // flag or the finalize option that Check receives.
            var preChecks = preconditionChecker.CheckEncounter(lab.EncounterId.Value, currentUser.DravivelUserId.Value);
            if (!preChecks.Success)
            {
                return new EncounterResponse()
                {
                    Error = preChecks.ResponseError,
                };
            }

            SetLabProperties(updateLabArg, lab);
            // Marks this as a review save; no other method here sets SaveContext.
            lab.SaveContext = AppliedCodeSaveContext.Review;
            // HandleSaveErrors runs lab.Save and turns a failure into a response error.
            // GetResponse then pairs that error with the encounter from the checks.
            var error = ResponseErrorHelper.HandleSaveErrors(() => lab.Save(), lab);
            return GetResponse(error, preChecks.Encounter);
        }

        /// <summary>
        /// Delete a lab from the encounter
        /// </summary>
        public EncounterResponse DeleteLab(DeleteLabArg arg, SelveMex.Common.BLL.User.DravivelUserBLL currentUser)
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
            try
            {
                // Only labs already on this encounter can be removed. The lab is taken off the
                // encounter in memory, and the encounter save then persists the removal.
                var lab = encounter.AllLabs.FirstOrDefault(d => d.LabId == arg.LabId);
                if (lab == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(LabBLL), arg.LabId.Value));
                }

                encounter.RemoveLab(lab);
                return Save(encounter, note, null);
            }
            finally
            {
                note?.ReleaseLock();
            }
        }

        /// <summary>
        /// Copies the request onto the lab field by field, so a null in the request overwrites the
        /// lab's value. Add, update and review updates all go through here, so a change affects
        /// each of them.
        /// </summary>
        public void SetLabProperties(AddUpdateLabArg addUpdateArg, LabBLL lab)
        {
            lab.SetRowVersion(addUpdateArg.RowVersion);
            lab.RequestStatus = addUpdateArg.RequestStatus;
            lab.Fasting = addUpdateArg.Fasting;
            lab.SampleVolume = addUpdateArg.SampleVolume;
            lab.CollectedLocation = addUpdateArg.CollectedLocation;
            lab.SpecimenType = addUpdateArg.SpecimenType;
            lab.BodySite = addUpdateArg.BodySite;
            lab.Container = addUpdateArg.Container;
            lab.Storage = addUpdateArg.Storage;
            lab.OrderingProviderId = addUpdateArg.OrderingProviderId;
            lab.OutsideProviderId = addUpdateArg.OutsideProviderId;
            lab.BillStatus = addUpdateArg.BillStatus;
            lab.ShowOnStatement = addUpdateArg.ShowOnStatement;
            lab.TestDate = addUpdateArg.TestDate;
            lab.CollectDate = addUpdateArg.CollectedDate;
            lab.CollectedBy = addUpdateArg.CollectedBy;
            lab.PerformedDate = addUpdateArg.PerformedDate;
            lab.PerformedBy = addUpdateArg.PerformedBy;
            lab.CertifiedDate = addUpdateArg.CertifiedDate;
            lab.CertifiedBy = addUpdateArg.CertifiedBy;
            lab.Note = addUpdateArg.Note;
            lab.StandingOrder = addUpdateArg.StandingOrder;
            // The three schedule fields depend on the StandingOrder value just assigned. For
            // example, StandingOrder null with StartDate set stores a null StartDate.
            lab.StartDate = lab.StandingOrder == true ? addUpdateArg.StartDate : null;
            lab.StopDate = lab.StandingOrder == true ? addUpdateArg.StopDate : null;
            lab.Frequency = lab.StandingOrder == true ? addUpdateArg.Frequency : null;

            //only write actionguid if its a new lab
            if (lab.IsNew)
            {
                lab.ActionGuid = addUpdateArg.ActionGuid;
            }

            // The base class HandleModifiers receives the lab's AllLabModifiers and the requested
            // modifier codes.
            HandleModifiers(lab.AllLabModifiers, addUpdateArg.Modifiers);
        }
    }
}
