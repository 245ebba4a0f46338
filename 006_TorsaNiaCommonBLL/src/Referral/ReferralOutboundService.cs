/*
 * Adds, updates and deletes outbound referrals in one of two modes, chosen by whether
 * UpdateEncounterNote is false. In the note mode, the precondition checker supplies the encounter
 * and its note. The referral is changed and the encounter is saved through the base Save for the
 * outbound referrals chart part, in one transaction that is committed only when that save reports
 * no error. The note's lock is released in a finally block. Otherwise the referral is loaded or
 * created directly, passes a restricted-access check, and is saved or deleted on its own. Both add
 * and update paths copy the arg through SetReferralProperties, which also reconciles diagnoses,
 * and then run Validate.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Referral
{

    public class ReferralOutboundService : EncounterCodeServiceBase
    {
        /// <summary>
        /// Its result carries the encounter and note used by the note-updating paths, and each of
        /// those paths releases the note's lock when it is done.
        /// </summary>
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly IPrefMgr prefMgr;
        private readonly IAccessCheck accessCheck;

        public ReferralOutboundService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory,
            ChartNoteUpdater chartNoteUpdater, EncounterPreconditionChecker preconditionChecker, IPrefMgr prefMgr,
            IAccessCheck accessCheck)
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.prefMgr = prefMgr;
            this.accessCheck = accessCheck;
        }

        public ReferralOutboundResponse AddReferral(AddReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            // Only an explicit false skips the precondition check and the chart note update.
            if (arg.UpdateEncounterNote == false)
            {
                return AddReferralOnly(arg, currentUser);
            }
            // Throws if the current user has no id; a finalized encounter is handled per
            // FinalizeCheck.IfFinalizedCanAddend.
            var result = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!result.Success)
            {
                return new ReferralOutboundResponse { Error = result.ResponseError };
            }

            var encNote = result.EncounterNote;
            var enc = result.Encounter;

            try
            {
                var referral = entityFactory.Create<ReferralOutboundBLL>();
                return SaveReferralAndUpdateNote(arg, enc, encNote, referral);
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions; the null check
                // covers a result without a note.
                encNote?.ReleaseLock();
            }
        }

        public ReferralOutboundResponse UpdateReferral(UpdateReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            if (arg.UpdateEncounterNote == false)
            {
                return UpdateReferralOnly(arg, currentUser);
            }
            
            var result = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!result.Success)
            {
                return new ReferralOutboundResponse { Error = result.ResponseError };
            }

            var encNote = result.EncounterNote;
            var enc = result.Encounter;

            try
            {
                // The referral is searched for only within this encounter's collection, so an id
                // that belongs to another encounter yields NotFound.
                var referral = enc.AllOutboundReferrals.FirstOrDefault(d => d.ReferralOutboundId == arg.ReferralOutboundId);
                if (referral == null)
                {
                    return new ReferralOutboundResponse(new NotFoundError(typeof(ReferralOutboundBLL), arg.ReferralOutboundId.Value));
                }
                return SaveReferralAndUpdateNote(arg, enc, encNote, referral);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        private ReferralOutboundResponse SaveReferralAndUpdateNote(ReferralOutboundAddUpdateBaseArg arg, SelveMex.Common.BLL.Encounter.EncounterBLL enc, 
            SelveMex.Common.BLL.Encounter.EncounterNoteBLL encNote, ReferralOutboundBLL referral)
        {
            // Properties and diagnoses are copied before validation because Validate checks the
            // referral as it will be saved, including its diagnosis list.
            var error = this.SetReferralProperties(arg, referral);
            if (error != null)
            {
                return new ReferralOutboundResponse(error);
            }

            var validationError = Validate(referral, enc);
            
            if (validationError != null)
            {
                return validationError;
            }
            
            using (var trans = transFactory.CreateTrans())
            {
                var isNew = referral.IsNew;
                referral.Save(trans);
                // Only a referral that was new before its save is added to the encounter's
                // collection, so an update never adds a second entry.
                if (isNew) enc.AllOutboundReferrals.Add(referral);
                enc.AcceptCodingChanges();

                // The referral save and the encounter/note save share one transaction; the list
                // names the outbound referrals chart part for the base Save.
                var response = this.Save(
                    enc, encNote, trans, 
                    false, null, 
                    new List<string> { ChartElementIds.OutboundReferralsPartID });
                if (!response.HasError)
                {
                    // Committed only when the encounter save succeeded; otherwise its error is
                    // returned and nothing is committed here.
                    trans.Commit();
                    return new ReferralOutboundResponse(referral);
                }
                return new ReferralOutboundResponse(response.Error);
            }
        }

        public ReferralOutboundResponse AddReferralOnly(AddReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            // The encounter is loaded here only to report NotFound; SetReferralProperties loads it
            // again to take its patient id.
            var enc = finder.SafeLoad<EncounterBLL>(arg.EncounterId.Value);
            if (enc == null)
            {
                return new ReferralOutboundResponse(new NotFoundError(typeof(EncounterBLL), arg.EncounterId.Value));
            }

            var referral = entityFactory.Create<ReferralOutboundBLL>();

            return SaveReferralOnly(arg, referral, enc, currentUser);
        }

        public ReferralOutboundResponse UpdateReferralOnly(UpdateReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            var referral = finder.SafeLoad<ReferralOutboundBLL>(arg.ReferralOutboundId.Value);
            if (referral == null)
            {
                return new ReferralOutboundResponse(new NotFoundError(typeof(ReferralOutboundBLL), arg.ReferralOutboundId.Value));
            }

            // For an update without note changes, the encounter comes from the referral itself
            // rather than from the arg.
            var enc = referral.Encounter;

            return SaveReferralOnly(arg, referral, enc, currentUser);
        }
        
        private ReferralOutboundResponse SaveReferralOnly(ReferralOutboundAddUpdateBaseArg arg, ReferralOutboundBLL referral, EncounterBLL enc, DravivelUserBLL currentUser)
        {
            var error = this.SetReferralProperties(arg, referral);
            if (error != null)
            {
                return new ReferralOutboundResponse(error);
            }

            // The access check runs on the referral's patient for the current user; when it fails,
            // the response is Forbidden and nothing is saved.
            if (!accessCheck.RestrictedCheck(enc.PatientId.Value, currentUser.DravivelUserId.Value))
            {
                return new ReferralOutboundResponse(new ForbiddenError(enc, enc.EncounterId.Value));
            }

            var validationError = Validate(referral, enc);

            if (validationError != null)
            {
                return validationError;
            }

            // Saved without a transaction and without touching the chart note.
            referral.Save();
            return new ReferralOutboundResponse(referral);
        }
                
        public ReferralOutboundResponse Validate(ReferralOutboundBLL referral, EncounterBLL enc)
        {
            if (!referral.Validate())
            {
                return new ReferralOutboundResponse(new ValidationErrors(referral));
            }

            // The diagnosis requirement is a per-division preference, read from the encounter's
            // division.
            if (prefMgr.Referrals.GetOutboundReferralRequireDiagnosis(enc.DivisionId.Value))
            {
                // A null collection and an empty one both count as having no diagnosis.
                if (referral.AllReferralDiagnoses?.Any() != true)
                {
                    return new ReferralOutboundResponse(new ValidationErrors("You must add at least one diagnosis."));
                }
            }

            // Null means valid, so callers return any non-null response directly as their result.
            return null; // no errors
        }

        /// <summary>
        /// Delete a Referral Outbound and the wrapping chart note part
        /// </summary>
        public EncounterResponse DeleteLab(DeleteReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            // Same mode split as add and update: an explicit false deletes the referral without
            // locking or updating the note.
            if (arg.UpdateEncounterNote == false)
            {
                return DeleteLabOnly(arg, currentUser);
            }

            var result = preconditionChecker.Check(arg, (int)currentUser.DravivelUserId, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!result.Success)
            {
                return new EncounterResponse { Error = result.ResponseError };
            }

            var encNote = result.EncounterNote;
            var enc = result.Encounter;
            try
            {
                var referral = enc.AllOutboundReferrals.FirstOrDefault(d => d.ReferralOutboundId == arg.ReferralOutboundId);
                if (referral == null)
                {
                    // A referral that is not in the encounter is treated as already deleted, so
                    // repeating a delete returns a normal response rather than an error.
                    return this.GetResponse(null, enc); // Already deleted
                }
                // Removed from the collection before the encounter save, so that save sees the
                // list without it.
                enc.AllOutboundReferrals.Remove(referral);
                using (var trans = transFactory.CreateTrans())
                {

                    referral.Delete(trans);
                    var response = this.Save(
                        enc, encNote, trans,
                        false, null,
                        new List<string> { ChartElementIds.OutboundReferralsPartID });
                    if (!response.HasError)
                    {
                        trans.Commit();
                    }
                    return response;
                }
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        private EncounterResponse DeleteLabOnly(DeleteReferralOutboundArg arg, DravivelUserBLL currentUser)
        {
            var referral = finder.SafeLoad<ReferralOutboundBLL>(arg.ReferralOutboundId.Value);
            if (referral == null)
            {
                return new EncounterResponse(new NotFoundError(typeof(ReferralOutboundBLL), arg.ReferralOutboundId.Value));
            }

            var enc = referral.Encounter;

            // Same restricted-access check as the save-only path, done before anything is deleted.
            if (!accessCheck.RestrictedCheck(enc.PatientId.Value, currentUser.DravivelUserId.Value))
            {
                return new ReferralOutboundResponse(new ForbiddenError(enc, enc.EncounterId.Value));
            }

            // Deleted on its own, with no transaction and no chart note change.
            referral.Delete();
            return new EncounterResponse(enc);
        }

        public ResponseErrorBase SetReferralProperties(ReferralOutboundAddUpdateBaseArg arg, ReferralOutboundBLL referral)
        {
            referral.DateIssued = arg.DateIssued;
            referral.ScheduledApptDate = arg.ScheduledApptDate;
            referral.ReferredByProvider = arg.ReferredByProvider;
            referral.ReferredToProvider = arg.ReferredToProvider;
            referral.Urgency = arg.Urgency;
            referral.Scope = arg.Scope;
            referral.Note = arg.Note;
            referral.TransportType = arg.TransportType;
            referral.ValidStartDate = arg.ValidStartDate;
            referral.ValidEndDate = arg.ValidEndDate;
            referral.NumberOfVisits = arg.NumberOfVisits;
            referral.InsurancePlan = arg.InsurancePlan;
            referral.PlanPolicyNumber = arg.PlanPolicyNumber;
            referral.ActiveProblems = arg.ActiveProblems;
            referral.OtherClinicalData = arg.OtherClinicalData;
            referral.InjuryType = arg.InjuryType;
            referral.InjuryDetail = arg.InjuryDetail;
            referral.InjuryDate = arg.InjuryDate;
            referral.InjuryState = arg.InjuryState;
            referral.ProgressNotes = arg.ProgressNotes;
            referral.ProblemList = arg.ProblemList;
            referral.XrayCopies = arg.XrayCopies;
            referral.RadiologyReports = arg.RadiologyReports;
            referral.LaboratoryResults = arg.LaboratoryResults;
            referral.DrugLists = arg.DrugLists;
            referral.OtherRecords = arg.OtherRecords;
            referral.RecordStartDate = arg.RecordStartDate;
            referral.RecordEndDate = arg.RecordEndDate;
            referral.CallAfterVisit = arg.CallAfterVisit;
            referral.SendPeriodicReports = arg.SendPeriodicReports;
            referral.SendWrittenReport = arg.SendWrittenReport;
            referral.SeeNurseToSchedule = arg.SeeNurseToSchedule;
            referral.ScheduleOwnVisit = arg.ScheduleOwnVisit;
            referral.FollowUpDate = arg.FollowUpDate;
            referral.DeclinedToFollowup = arg.DeclinedToFollowup;
            referral.KeptAppointment = arg.KeptAppointment;
            referral.ReceivedResponse = arg.ReceivedResponse;
            referral.FlagForTracking = arg.FlagForTracking;
            referral.TrackingComments = arg.TrackingComments;
            referral.Active = arg.Active;
            referral.Restricted = arg.Restricted;

            // Only add args carry an encounter id; on update, the referral keeps the patient and
            // encounter it was loaded with.
            var addArg = arg as AddReferralOutboundArg;
            if (addArg != null)
            {
                var enc = finder.SafeLoad<EncounterBLL>(addArg.EncounterId.Value);
                if(enc == null)
                {
                    return new NotFoundError(typeof(EncounterBLL), addArg.EncounterId.Value);
                }

                referral.PatientId = enc.PatientId;
                referral.EncounterId = addArg.EncounterId;
            }


            // Diagnoses are reconciled last, and any NotFound error for a diagnostic code is
            // returned to the caller.
            return this.HandleDiagnoses(arg, referral);
        }

        public ResponseErrorBase HandleDiagnoses(ReferralOutboundAddUpdateBaseArg arg, ReferralOutboundBLL referral)
        {
            // Existing diagnoses whose code is not in the arg are marked for deletion but stay in
            // the collection. For example, with existing codes 10 and 20 and arg codes 20 and 30,
            // code 10 is marked, 20 gets its new sequence, and 30 is loaded and added.
            foreach (var rd in referral.AllReferralDiagnoses)
            {
                if (!arg.Diagnoses.Any(d => d.DiagnosticCodeId == rd.DiagnosticCodeId))
                {
                    rd.MarkForDeletion();
                }
            }

            foreach (var diag in arg.Diagnoses)
            {
                var existingDiag = referral.AllReferralDiagnoses.FirstOrDefault(d => d.DiagnosticCodeId == diag.DiagnosticCodeId);
                if (existingDiag != null)
                {
                    existingDiag.Sequence = diag.Sequence;
                    continue;
                }

                // Returns at the first unknown code; diagnoses already marked or added earlier in
                // the loops stay changed on the referral.
                var newDiagnosis = this.finder.SafeLoad<SelveMex.Common.BLL.Lookup.DiagnosticCodeBLL>(diag.DiagnosticCodeId.Value);
                if (newDiagnosis == null)
                {
                    return new NotFoundError(typeof(SelveMex.Common.BLL.Lookup.DiagnosticCodeBLL), diag.DiagnosticCodeId.Value);
                }

                var rd = entityFactory.Create<ReferralDiagnosisBLL>();
                // Code and description texts are copied from the lookup entry onto the new
                // referral diagnosis.
                rd.DiagnosticCodeId = newDiagnosis.DiagnosticCodeId;
                rd.Code = newDiagnosis.Code;
                rd.Description = newDiagnosis.Description;
                rd.ShortDescription = newDiagnosis.ShortDescription;
                rd.Sequence = diag.Sequence;
                referral.AllReferralDiagnoses.Add(rd);
            }

            return null;
        }
    }
}
