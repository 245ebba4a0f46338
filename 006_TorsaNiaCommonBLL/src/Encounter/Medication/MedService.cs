/*
 * Handles adding, previewing, signing, updating, discontinuing and deleting medications on a
 * patient's encounter. Add and preview requests first go through CommonAdd. It validates the
 * argument, checks each inventory lot against the medication's clinical code, checks restricted
 * access, and then loads or builds the encounter and note through GetEncounterAndNote. AddMed then
 * runs the Dradara renewal update, the credential check, optional mobile signing and DUR
 * verification. It hands the result to the inherited Save with a callback that completes the
 * renewal. Updates and discontinues either go through the locked encounter note or save the
 * medication on its own, and locks taken on a note or a loaded medication are released in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.EPCS;
using TorsaNia.Common.BLL.Util.Locking;
using SelveMex.Common.BLL.Medication.Signing;
using TorsaNia.Common.BLL.Medication.DradaRa;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Prefs.Enums;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL.Medication;
using SelveMex.Common.BLL.AuditTrail;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    /// <summary>
    /// Builds on EncounterCodeServiceBase, which supplies transFactory, finder and the Save routine
    /// that persists an encounter with its note; this class adds the medication-specific steps
    /// around that save.
    /// </summary>
    public class MedService : EncounterCodeServiceBase,  IMedService
    {
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly MedServiceMedCreator medServiceMedCreator;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly EncounterFactory encounterFactory;
        private readonly EncounterNoteFactory encounterNoteFactory;
        /// <summary>
        /// Used only by AddMed, after the medication is attached to the encounter, to verify and
        /// audit DUR results.
        /// </summary>
        private readonly DURVerifier dUrVerifier;
        private readonly IAppAuditHelper appAuditHelper;
        private readonly IPrefMgr prefMgr;
        /// <summary>
        /// Locks and loads a single medication for StandAloneSign and UpdateMedOnly, which must
        /// release the lock themselves.
        /// </summary>
        private readonly ILockHelper lockHelper;
        private readonly UserIdentityConfirmSvc confirmIdentSvc;
        /// <summary>
        /// Shared by CheckSummaryCommon and SignIfNeeded, so the summary shown to the user and the
        /// payload that is signed come from the same generator.
        /// </summary>
        private readonly MedSummaryService summaryService;
        private readonly MobileAuthMedSigner mobileAuthSigner;
        /// <summary>
        /// Passed into DradaRaRenewalCompleteProcess in AddMed.
        /// </summary>
        private readonly DradaraFollowUpProcessorAdapter followAdapter;

        /// <summary>
        /// Only stores dependencies; the first four arguments go to the base class.
        /// </summary>
        public MedService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory,
            ChartNoteUpdater chartNoteUpdater,
            EncounterPreconditionChecker preconditionChecker, MedServiceMedCreator medServiceMedCreator,
            IRestrictedAccessCache restrictedAccessCache, EncounterFactory encounterFactory,
            EncounterNoteFactory encounterNoteFactory, DURVerifier dURVerifier, IAppAuditHelper appAuditHelper, IPrefMgr prefMgr,
            ILockHelper lockHelper, UserIdentityConfirmSvc confirmIdentSvc, MedSummaryService summaryService, 
            MobileAuthMedSigner mobileAuthSigner, DradaraFollowUpProcessorAdapter followAdapter)
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.medServiceMedCreator = medServiceMedCreator;
            this.restrictedAccessCache = restrictedAccessCache;
            this.encounterFactory = encounterFactory;
            this.encounterNoteFactory = encounterNoteFactory;
            this.dUrVerifier = dURVerifier;
            this.appAuditHelper = appAuditHelper;
            this.prefMgr = prefMgr;
            this.lockHelper = lockHelper;
            this.confirmIdentSvc = confirmIdentSvc;
            this.summaryService = summaryService;
            this.mobileAuthSigner = mobileAuthSigner;
            this.followAdapter = followAdapter;
        }

        /// <summary>
        /// For an existing encounter, the precondition checker loads it and its note and allows
        /// adding to a finalized encounter only when it can be addended. Otherwise a new encounter
        /// and note are built in memory for the patient and nothing is saved; AddMed saves the
        /// encounter later only while IsNew is still true.
        /// </summary>
        public EncounterPreconditionsResult GetEncounterAndNote(AddMedArg arg, DravivelUserBLL currentUser)
        {
            if (!arg.CreateNewEncounter)
            {
                return preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true,
                    FinalizeCheck.IfFinalizedCanAddend);
            }

            var patient = finder.Load<PatientBLL>(arg.PatientId);
            var encounter = encounterFactory.Create(patient, currentUser);
            // Only an explicit true counts as a renewal; null and false both keep the encounter
            // type from the factory.
            if (arg.IsRenewal == true)
            {
                encounter.EncounterType = EncounterType.Renewal;
            }
            // Starts from the encounter's own template. For a renewal with a configured default
            // renewal template, for example 12, the note is built from template 12 instead, and
            // with no preference the encounter's template is kept.
            int? chartTemplateId = encounter.ChartTemplateId;
            if (arg.IsRenewal == true)
            {
                if (prefMgr.Clinical.DefaultRenewalChartTemplate.HasValue)
                    chartTemplateId = prefMgr.Clinical.DefaultRenewalChartTemplate.Value;
            }

            // Precondition: one of the two sources supplied a template id, because reading Value
            // on a null int? throws InvalidOperationException.
            var chartTemplate =
                finder.Load<ChartTemplateBLL>(chartTemplateId.Value);

            var encounterNote = encounterNoteFactory.NewEncounterNote(encounter, chartTemplate);
            return new EncounterPreconditionsResult {Encounter = encounter, EncounterNote = encounterNote};
        }

        /// <summary>
        /// Writes a RenewalCreate audit entry keyed by the medication's unique number inside the
        /// caller's transaction. UniqueNumber must have a value when this runs, since Value is
        /// read.
        /// </summary>
        private void CreateRenewalAudit(TransBLL trans, MedicationBLL med)
        {
            this.appAuditHelper.LogMedicationEvent(trans, AppAuditEvent.RenewalCreate, med.UniqueNumber.Value, "");
        }

        /// <summary>
        /// Previews the summary for a medication that has not been added yet. It runs the same
        /// CommonAdd checks as AddMed and builds a medication from the argument but never saves it.
        /// Any note lock from CommonAdd is released whatever the outcome.
        /// </summary>
        public CheckSummaryResponse CheckSummary(AddMedArg arg, DravivelUserBLL currentUser)
        {
            EncounterNoteBLL encNote;
            EncounterBLL enc;
            EncounterResponse encResponse;
            if (!CommonAdd(arg, currentUser, out encNote, out enc, out encResponse))
            {
                return CheckSummaryResponse.FromError(encResponse.Error);
            }

            try
            {
                var med = medServiceMedCreator.CreateMedication(arg, enc);

                // Build the summary using the incoming arg (but not saving it yet!)
                return CheckSummaryCommon(med, enc, arg.Credential, currentUser);
            }
            finally
            {
                // Runs even when building the medication or generating the summary throws, so a
                // preview never leaves the encounter note locked.
                encNote?.ReleaseLock();
            }
        }
        
        /// <summary>
        /// Preview for a medication that is already stored. Its own encounter is checked for the
        /// current user with no finalize rule (null), and no lock is taken on the medication.
        /// </summary>
        public CheckSummaryResponse CheckSummary(int medicationId, string credential, DravivelUserBLL currentUser)
        {
            var med = finder.Load<MedicationBLL>(medicationId);
            if (med == null)
            {
                return CheckSummaryResponse.FromError(new NotFoundError(typeof(MedicationBLL), medicationId));
            }

            var preconditionResult = preconditionChecker.CheckEncounter(med.EncounterId.Value,
                currentUser.DravivelUserId.Value, null);
            if (preconditionResult.Success == false)
            {
                return CheckSummaryResponse.FromError(preconditionResult.ResponseError);
            }

            return CheckSummaryCommon(med, preconditionResult.Encounter, credential, currentUser);
        }

        /// <summary>
        /// Each step returns early in a fixed order: show check, encounter id fill-in, validation,
        /// credential check, then summary generation. A medication that needs no summary therefore
        /// skips validation and the credential check entirely. This method changes the passed
        /// medication's EncounterId when it had none.
        /// </summary>
        public CheckSummaryResponse CheckSummaryCommon(MedicationBLL med, EncounterBLL enc, string authCredential,
            DravivelUserBLL currentUser)
        {
            if (med.ShouldShowSummary() == false)
            {
                return CheckSummaryResponse.DoNotShow();
            }

            // We do this after checking "ShouldShowSummary" to avoid a situation where the 
            // Anywhere UI needs to show a summary for other data, but the med is "fake".
            if (!med.EncounterId.HasValue)
            {
                med.EncounterId = -1;
            }

            if (!med.Validate())
            {
                return CheckSummaryResponse.FromError(new ValidationErrors(med));
            }

            // A null response means the credential passed or none was needed for this medication.
            EncounterResponse response = CheckPassword(authCredential, med);
            if (response != null)
            {
                return CheckSummaryResponse.FromError(response.Error);
            }

            // The transaction is only handed to summary generation; this method issues no commit
            // and disposes it when done.
            using (var trans = transFactory.CreateTrans())
            {
                var summaryResult = summaryService.GenerateSummary(trans, med, enc, currentUser);
                if (summaryResult.HasError)
                {
                    return CheckSummaryResponse.FromSummaryError(summaryResult.Error);
                }

                // RequiresSigning is passed back with the summary.
                return CheckSummaryResponse.FromSummary(summaryResult.MedSummary, med.RequiresSigning);
            }
        }

        /// <summary>
        /// Steps run in this order: renewal update, credential check, signing, saving a new
        /// encounter, attaching the medication, DUR verification, then Save with the completion
        /// callback. Every early return leaves the transaction open, and the finally block rolls it
        /// back. As a result, an encounter saved a few steps earlier is discarded if DUR
        /// verification later fails.
        /// </summary>
        public async Task<EncounterResponse> AddMed(AddMedArg arg, DravivelUserBLL currentUser)
        {
            EncounterNoteBLL encNote;
            EncounterBLL enc;
            EncounterResponse encResponse;
            if (!CommonAdd(arg, currentUser, out encNote, out enc, out encResponse))
            {
                return encResponse;
            }

            // Created outside a using block so that the finally block can check whether it is
            // still open and roll it back on any exit path.
            var trans = transFactory.CreateTrans();
            try
            {
                var med = medServiceMedCreator.CreateMedication(arg, enc);
                med.ActionGuid = arg.ActionGuid;

                // This seems to have to be set before setting the Renewal flag!
                var ssRenPrc = new DradaRaRenewalCompleteProcess(trans, finder, arg.DradaraRenewalId,
                    followAdapter, currentUser, med);
                // An error here returns before the credential check, so a bad renewal id is
                // reported even when the credential is also wrong.
                var renRes = ssRenPrc.UpdateMed();
                if (renRes.HasError)
                {
                    return new EncounterResponse(renRes.Error);
                }

                // Controlled substances always need the credential; other medications need it
                // unless the clinical preference waives it (see CheckPassword).
                EncounterResponse response = CheckPassword(arg.Credential, med);
                if (response != null)
                {
                    return response;
                }

                /* NB: It's important that this occur after "UpdateMed", above, where the Renewal fields are first populated! */
                var signRes = MapSignResForAdd(await SignIfNeeded(trans, med, enc, currentUser));
                // Only validation and exception failures reach here; NoSignRequired and Success
                // map to null and the add continues.
                if (signRes != null)
                {
                    return new EncounterResponse(signRes.Error);
                }

                // A brand-new encounter from GetEncounterAndNote has no EncounterId yet, and the
                // DUR call below reads EncounterId.Value. Saving it first inside the same
                // transaction supplies the id, and AcceptChanges marks its current state as saved.
                if (enc.IsNew)
                {
                    enc.Save(trans);
                    enc.AcceptChanges();
                }

                enc.AddMedication(med);

                // Any DUR message in the returned list stops the add, and the rollback in the
                // finally block also undoes the encounter save above.
                var methodErrors = dUrVerifier.RunVerifyAndAudit(trans, med,
                    enc.EncounterId.Value, arg.DurContents, arg.OverrideDURReason);
                if (methodErrors.Count > 0)
                {
                    return new EncounterResponse(new ValidationErrors(methodErrors));
                }

                // Lots are allocated immediately only for local inventory medications (the ones whose
                // fill carries the lot transactions) when the user has not deferred allocation; other
                // medications never allocate inventory here.
                var allocateNow = arg.MedicationType == MedicationType.Local && !arg.AllocateLater;

                // The callback runs inside Save only after the encounter, medication and any
                // inventory allocation have been written, so the Dradara completion and the
                // renewal audit share that transaction and are discarded with it if anything
                // earlier fails.
                return Save(enc, encNote, trans, allocateNow, () =>
                {
                    var ssCompRes = ssRenPrc.Complete();
                    if (ssCompRes.HasError)
                    {
                        return ssCompRes.Error;
                    }

                    if (arg.IsRenewal == true || arg.DradaraRenewalId.HasValue)
                    {
                        CreateRenewalAudit(trans, med);
                    }

                    return null;
                }, this.ChartNotePartsToUpdate);
            }
            catch (InventoryException ex)
            {
                return HandleEx(ex);
            }
            finally
            {
                // Any path that left the transaction open, such as a renewal, signing or DUR
                // failure, is rolled back here before the note lock is released.
                if (trans.InTransaction)
                {
                    trans.Rollback();
                }

                encNote?.ReleaseLock();
            }

        }

        /// <summary>
        /// For an add, a successful signature and "no signature required" both return null so the
        /// add proceeds. Validation failures pass the signer's message through, and exception
        /// failures get a fixed support message. Any other status throws.
        /// </summary>
        private EncounterResponse MapSignResForAdd(MobileSignRes signRes)
        {
            switch (signRes.Status)
            {
                case MobileSignStatus.NoSignRequired:
                case MobileSignStatus.Success:
                    return null;
                case MobileSignStatus.SignFailedValidationError:
                    return new EncounterResponse(new ValidationErrors(signRes.ErrorMsg));
                case MobileSignStatus.SignFailedException:
                    return new EncounterResponse(new ValidationErrors(
                        "There was an error signing the medication.  Please try again and if this error continues please contact support."));
                default:
                    throw new ArgumentOutOfRangeException($"Unexpected MobileSignStatus {signRes.Status}");
            }
        }

        /// <summary>
        /// Signs an existing medication outside the add flow. The medication is locked and loaded,
        /// the client notification token is stored on it, its encounter is checked, and a signature
        /// is requested. When the signature succeeds, the mapped response is returned before the
        /// save below. When no signature is required, the medication is saved with the new token
        /// and the response is built from the saved entity.
        /// </summary>
        public async Task<MedSignResponse> StandAloneSign(int medicationId, string clientNotificationToken,
            DravivelUserBLL currentUser)
        {
            var lr = lockHelper.LockAndLoad<MedicationBLL>(medicationId);
            if (lr.HasError)
            {
                return new MedSignResponse(lr.Error);
            }

            // Set before SignIfNeeded because the mobile signer is given
            // med.ClientNotificationToken.
            lr.Entity.ClientNotificationToken = clientNotificationToken;

            try
            {
                var med = lr.Entity;

                var preconditionResult = preconditionChecker.CheckEncounter(med.EncounterId.Value,
                    currentUser.DravivelUserId.Value, null);
                if (preconditionResult.Success == false)
                {
                    return new MedSignResponse(preconditionResult.ResponseError);
                }

                MobileSignRes signRes;
                // The transaction is used only for summary generation inside SignIfNeeded and is
                // disposed before the save below, which runs without it.
                using (var trans = transFactory.CreateTrans())
                {
                    signRes = await SignIfNeeded(trans, med, preconditionResult.Encounter, currentUser);
                    var resp = MapSignResForStandAlone(signRes, med);
                    if (resp != null)
                    {
                        return resp;
                    }
                }

                // The same save context as UpdateMedOnly; the save errors are converted into a
                // response instead of being thrown.
                med.SaveContext = AppliedCodeSaveContext.SaveMedication;
                var errorResponse = ResponseErrorHelper.HandleSaveErrors(() => med.Save(), med);
                return errorResponse != null ? new MedSignResponse(errorResponse) : new MedSignResponse(true, false, med);
            }
            finally
            {
                // Runs on every exit after a successful LockAndLoad, including early returns from
                // the precondition and signing checks.
                lr.Entity?.ReleaseLock();
            }
        }
        
        /// <summary>
        /// Unlike MapSignResForAdd, Success produces a response here and ends StandAloneSign. Only
        /// NoSignRequired returns null and lets the caller fall through to saving.
        /// </summary>
        public MedSignResponse MapSignResForStandAlone(MobileSignRes signRes, MedicationBLL med)
        {
            switch (signRes.Status)
            {
                case MobileSignStatus.NoSignRequired:
                    return null;
                case MobileSignStatus.Success:
                    return new MedSignResponse(false, true, med);
                case MobileSignStatus.SignFailedValidationError:
                    return new MedSignResponse(new ValidationErrors(signRes.ErrorMsg));
                case MobileSignStatus.SignFailedException:
                    return new MedSignResponse(new ValidationErrors(
                        "There was an error signing the medication.  Please try again and if this error continues please contact support."));
                default:
                    throw new ArgumentOutOfRangeException($"Unexpected MobileSignStatus {signRes.Status}");
            }
        }

        // NB: Right now this does not save any changes to the given med.  The client is expected to complete the operation.
        public async Task<MobileSignRes> SignIfNeeded(TransBLL trans, MedicationBLL med, EncounterBLL enc,
            DravivelUserBLL currentUser)
        {
            // Signing is skipped unless the medication requires it and the current user is its
            // prescriber. For example, a medication prescribed by user 7 and processed by user 9
            // returns NoSignRequired.
            if (!med.RequiresSigning || med.PrescribingProviderId != currentUser.DravivelUserId)
            {
                return MobileSignRes.CreateNoSignRequired();
            }

            // A summary failure is reported as SignFailedException, which both mapping methods
            // turn into the fixed support message instead of the summary error.
            var summaryResult = summaryService.GenerateSummary(trans, med, enc, currentUser);
            if (summaryResult.HasError)
            {
                return MobileSignRes.CreateError(MobileSignStatus.SignFailedException, summaryResult.Error);
            }

            // The digest is built from the medication and the freshly generated summary payload,
            // so the signature covers what the summary currently shows.
            var digestBuilder = DigestBuilderFactory.Create(med, summaryResult.Payload);
            return await mobileAuthSigner.Sign(med.ClientNotificationToken, med, digestBuilder,
                currentUser, true);
        }

        /// <summary>
        /// Shared front half of AddMed and CheckSummary. Argument validation and lot checks come
        /// before the access check and before GetEncounterAndNote, so a rejected argument is turned
        /// away before any encounter or note is loaded. CheckSuspiciousArguments throws instead of
        /// returning false, so a mismatched lot leaves as an exception.
        /// </summary>
        public bool CommonAdd(AddMedArg arg, DravivelUserBLL currentUser, out EncounterNoteBLL encNote, out EncounterBLL enc, out EncounterResponse encResponse)
        {
            // Every out parameter starts null, so on each false return encNote and enc stay null
            // and encResponse holds the error.
            encNote = null;
            enc = null;
            encResponse = null;

            var argsValidRes = ValidateForAdd(arg);
            if (argsValidRes != null)
            {
                encResponse = argsValidRes;
                return false;
            }
            
            CheckSuspiciousArguments(arg);

            if (restrictedAccessCache.CurrentUserCanAccess2(arg.PatientId) == false)
            {
                encResponse = new EncounterResponse(new ForbiddenError("Restricted Access: Access Denied."));
                return false;
            }

            var noteRes = GetEncounterAndNote(arg, currentUser);
            if (noteRes.Success == false)
            {
                encResponse = new EncounterResponse { Error = noteRes.ResponseError };
                return false;
            }

            encNote = noteRes.EncounterNote;
            enc = noteRes.Encounter;
            return true;
        }

        /// <summary>
        /// Allocate Later is rejected when the lot allocation popup preference is Never, and this
        /// check runs before the argument's own validation.
        /// </summary>
        public EncounterResponse ValidateForAdd(AddMedArg arg)
        {
            if (prefMgr.Clinical.LotAllocationPopup == LotAllocationShowPreference.Never && arg.AllocateLater)
            {
                return new EncounterResponse(new ValidationErrors("'Allocate Later' Preference is not enabled."));
            }

            if (!arg.Validate())
            {
                return new EncounterResponse(new ValidationErrors(arg));
            }

            return null;
        }

        /// <summary>
        /// Controlled substances always require a credential, and other medications require one
        /// unless NoPasswordOnNonControlledSubstances is set. For example, a non-controlled
        /// medication with that preference on returns null without reading the credential. A
        /// controlled one with an empty credential returns "&lt;label&gt; is required."
        /// </summary>
        public EncounterResponse CheckPassword(string authCredential, MedicationBLL med)
        {
            if (med.ControlledSubstance || !prefMgr.Clinical.NoPasswordOnNonControlledSubstances)
            {
                var credentialLabel = confirmIdentSvc.GetCredentialLabel();

                if (string.IsNullOrEmpty(authCredential))
                {
                    return new EncounterResponse(new ValidationErrors(credentialLabel + " is required."));
                }

                if (!confirmIdentSvc.ConfirmIdentity(authCredential, false))
                {
                    return new EncounterResponse(new ValidationErrors("Invalid " + credentialLabel + "."));
                }
            }

            return null;
        }

        /// <summary>
        /// UpdateEncounterNote true routes through the encounter and its note, so the chart note
        /// parts are passed to Save. False or null saves only the medication.
        /// </summary>
        public EncounterResponse UpdateMed(UpdateMedArg arg, DravivelUserBLL currentUser)
        {
            if (!arg.Validate())
                return new EncounterResponse(new ValidationErrors(arg));

            if (arg.UpdateEncounterNote == true)
            {
                return UpdateWithEncounter(arg, arg.MedicationId.Value, currentUser, med => SetMedProperties(arg, med));
            }
            else
            {
                return UpdateMedOnly(arg, currentUser);
            }
        }

        /// <summary>
        /// Locks the medication, checks its own encounter for the current user, copies the argument
        /// onto it and saves it without an encounter transaction. Save errors become a response
        /// through ResponseErrorHelper and GetResponse.
        /// </summary>
        public EncounterResponse UpdateMedOnly(UpdateMedArg updateMedArg, DravivelUserBLL currentUser)
        {
            var lr = lockHelper.LockAndLoad<MedicationBLL>(updateMedArg.MedicationId.Value);
            if (lr.HasError) return new EncounterResponse(lr.Error);
            try
            {
                var med = lr.Entity;

                var preconditionResult = preconditionChecker.CheckEncounter(med.EncounterId.Value,
                    currentUser.DravivelUserId.Value, null);
                if (preconditionResult.Success == false)
                    return new EncounterResponse { Error = preconditionResult.ResponseError };

                SetMedProperties(updateMedArg, med);

                med.SaveContext = AppliedCodeSaveContext.SaveMedication;
                var saveErr = ResponseErrorHelper.HandleSaveErrors(() => med.Save(), med);
                return GetResponse(saveErr, preconditionResult.Encounter);
            }
            finally
            {
                lr.Entity?.ReleaseLock();
            }
        }

        /// <summary>
        /// Shared by update and discontinue. The encounter named in the argument is checked and its
        /// note locked. The medication is looked up among that encounter's medications first; if it
        /// is not there, it is loaded directly and its own encounter is checked too. The setter
        /// delegate applies the changes, HandleCurrentMedSave writes a medication whose encounter
        /// differs, and Save persists the encounter and note.
        /// </summary>
        public EncounterResponse UpdateWithEncounter(IEncounterServiceArgs arg, int medicationId,
            DravivelUserBLL currentUser, Action<MedicationBLL> setEntityPropsFunc)
        {
            var preconditionResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true,
                FinalizeCheck.IfFinalizedCanAddend);
            if (preconditionResult.Success == false)
                return new EncounterResponse { Error = preconditionResult.ResponseError };

            var encNote = preconditionResult.EncounterNote;
            var enc = preconditionResult.Encounter;
            try
            {
                // A medication found in this encounter's collection is saved with the encounter,
                // so it needs no separate lock or save.
                var med = enc.AllMedications.FirstOrDefault(p => p.MedicationId == medicationId);

                if (med == null)
                {
                    med = finder.SafeLoad<MedicationBLL>(medicationId);
                    if (med == null)
                    {
                        return new EncounterResponse(new NotFoundError(typeof(MedicationBLL), medicationId));
                    }
                    var cPreRes = preconditionChecker.CheckEncounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, null);
                    if (cPreRes.Success == false)
                    {
                        return new EncounterResponse { Error = cPreRes.ResponseError };
                    }
                }

                setEntityPropsFunc(med);

                // One transaction is shared by the separate medication save and the encounter save
                // that follows.
                var trans = transFactory.CreateTrans();
                var medSaveRes = HandleCurrentMedSave(trans, med, enc);
                if (medSaveRes != null)
                {
                    return medSaveRes;
                }

                return Save(enc, encNote, trans, false, null, this.ChartNotePartsToUpdate);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Returns null when the medication belongs to this encounter or its separate save
        /// succeeded. On a lock conflict or save error, it rolls back the shared transaction before
        /// returning the error, and the caller then returns without calling Save.
        /// </summary>
        public EncounterResponse HandleCurrentMedSave(TransBLL trans, MedicationBLL med, EncounterBLL enc)
        {
            // if the medication was moved to another encounter, it will not be in the collection for that encounter, and we
            // must explicitly lock it and save it.
            if (med.EncounterId != enc.EncounterId)
            {
                bool rollBack = false;
                try
                {
                    var lockResult = med.LockAndReport();
                    if (!lockResult.AcquiredLock)
                    {
                        rollBack = true;
                        return new EncounterResponse(new EditConflictLock(med, lockResult));
                    }
                    // The medication is added to the transaction's locked objects and is not
                    // released in this method.
                    trans.LockedObjects.Add(med);
                    var error =
                        ResponseErrorHelper.HandleSaveErrors(() => med.Save(trans), med);
                    if (error != null)
                    {
                        rollBack = true;
                        return new EncounterResponse(error);
                    }
                    // The patient's current medications are reloaded through the same transaction
                    // so the list reflects the uncommitted medication save.
                    enc.Patient.LoadTrans = trans;
                    enc.Patient.ReloadCurrentMedications();
                }
                finally
                {
                    if (rollBack)
                    {
                        trans.Rollback();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Follows the same routing as UpdateMed: UpdateEncounterNote true goes through the
        /// encounter note, and false or null saves only the medication.
        /// </summary>
        public EncounterResponse DiscontinueMed(DiscontinueMedArg arg, DravivelUserBLL currentUser)
        {
            if (!arg.Validate())
                return new EncounterResponse(new ValidationErrors(arg));

            if (arg.UpdateEncounterNote == true)
            {
                return UpdateWithEncounter(arg, arg.MedicationId.Value, currentUser,
                    med => SetMedDiscontinueProperties(arg, med));
            }
            else
            {
                return DiscontinueMedOnly(arg, currentUser);
            }
        }

        /// <summary>
        /// Unlike UpdateMedOnly, the medication here is loaded without a lock and no SaveContext is
        /// set before saving.
        /// </summary>
        private EncounterResponse DiscontinueMedOnly(DiscontinueMedArg discontinueMedArg, DravivelUserBLL currentUser)
        {
            MedicationBLL med = finder.SafeLoad<MedicationBLL>(discontinueMedArg.MedicationId.Value);

            if (med == null)
                return new EncounterResponse(new NotFoundError(typeof(MedicationBLL),
                    discontinueMedArg.MedicationId.Value));

            var preconditionResult = preconditionChecker.CheckEncounter(med.EncounterId.Value,
                currentUser.DravivelUserId.Value, null);
            if (preconditionResult.Success == false)
                return new EncounterResponse { Error = preconditionResult.ResponseError };

            SetMedDiscontinueProperties(discontinueMedArg, med);
            var saveErr = ResponseErrorHelper.HandleSaveErrors(() => med.Save(), med);

            return GetResponse(saveErr, preconditionResult.Encounter);
        }


        /// <summary>
        /// Only a medication attached to the encounter named in the argument can be deleted; one
        /// belonging to another encounter gets NotFound. Save is called with no transaction, no
        /// allocation, no callback and no chart parts list.
        /// </summary>
        public EncounterResponse DeleteMed(DeleteMedArg arg, DravivelUserBLL currentUser)
        {
            if (!arg.Validate())
                return new EncounterResponse(new ValidationErrors(arg));

            var preconditionResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true,
                FinalizeCheck.IfFinalizedCanAddend);

            if (preconditionResult.Success == false)
                return new EncounterResponse { Error = preconditionResult.ResponseError };

            var encNote = preconditionResult.EncounterNote;
            var enc = preconditionResult.Encounter;

            try
            {
                var med = enc.AllMedications.FirstOrDefault(d => d.MedicationId == arg.MedicationId);
                if (med == null)
                { 
                    return new EncounterResponse(new NotFoundError(typeof(MedicationBLL),
                    arg.MedicationId.Value));
                }
                enc.RemoveMedication(med);

                return Save(enc, encNote, null,
                    false, null, null);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// The client's row version is applied before the other fields, as in SetMedProperties, so
        /// the save can detect a concurrent change.
        /// </summary>
        public void SetMedDiscontinueProperties(DiscontinueMedArg discontinueMedArg, MedicationBLL med)
        {
            med.SetRowVersion(discontinueMedArg.RowVersion);
            med.StopDate = discontinueMedArg.StopDate;
            med.InternalNote = discontinueMedArg.InternalNote;
            med.DiscontinuedReason = discontinueMedArg.DiscontinuedReason;
            med.Status = discontinueMedArg.Status;
        }

        public void SetMedProperties(UpdateMedArg updateMedArg, MedicationBLL med)
        {
            // Setting the entire obj, so we need to set the row version from the client
            // The row version is used for concurrency control
            med.SetRowVersion(updateMedArg.RowVersion);

            // Which fields change depends on the stored medication's type, not on the argument.
            // For example, an interface Rx keeps its sig and quantity but takes new billing flags.
            // A non-interface Controlled medication takes prescription details but no billing
            // flags, and a Local medication only takes the stop date and internal note.
            var editInOffice = med.MedicationType == MedicationType.InOffice;
            var editInterfaceRx = med.MedicationType == MedicationType.Rx && med.InterfaceId.HasValue;
            var editNonInterfaceRx = med.MedicationType == MedicationType.Rx && !med.InterfaceId.HasValue;
            var editNonInterfaceControlled = med.MedicationType == MedicationType.Controlled && !med.InterfaceId.HasValue;

            if (editNonInterfaceRx || editNonInterfaceControlled)
            {
                med.Sig = updateMedArg.Sig;
                med.Quantity = updateMedArg.Quantity;
                med.DaysSupply = updateMedArg.DaysSupply;
                med.Refills = updateMedArg.Refills;
                med.QuantityUnits = updateMedArg.QuantityUnits;
                med.Prn = updateMedArg.Prn;
                med.DispenseAsWritten = updateMedArg.DispenseAsWritten;
                // .Date drops the time of day, and a null date stays null.
                med.StartDate = updateMedArg.StartDate?.Date;
                med.ExpirationDate = updateMedArg.ExpirationDate?.Date;

                // Update the effective date (Rx date) only if this is CII Rx
                if (med.DeaCode == "2")
                {
                    med.EffectiveDate = updateMedArg.EffectiveDate?.Date;
                }

                med.PrescribingProviderId = updateMedArg.PrescribingProviderId;
                med.SupervisingProviderId = updateMedArg.SupervisingProviderId;
                med.PriorAuth = updateMedArg.PriorAuth;
                med.OutsideProviderId = updateMedArg.OutsideProviderId;
                med.SpecialInstructions = updateMedArg.SpecialInstructions;
            }

            if (editInOffice || editNonInterfaceRx || editInterfaceRx)
            {
                med.Billable = updateMedArg.Billable;
                med.ShowOnStatement = updateMedArg.ShowOnStatement;
            }

            // Stop date and internal note are copied for every medication type.
            med.StopDate = updateMedArg.StopDate;

            med.InternalNote = updateMedArg.InternalNote;
        }

        /// <summary>
        /// The three lock-related inventory exceptions become edit conflicts. Any other inventory
        /// exception becomes a validation error carrying its message.
        /// </summary>
        private EncounterResponse HandleEx(InventoryException ex)
        {
            if (ex is AddLotLockedCodeException || ex is AddTransLockedCodeException || ex is AddTransLockedLotException)
            {
                return new EncounterResponse(new EditConflictLock(ex.Message));
            }

            return new EncounterResponse(new ValidationErrors(ex.Message));
        }


        /// <summary>
        /// Every lot referenced by the argument's transactions must exist and carry the
        /// medication's clinical code; an empty transaction list passes. The first bad lot throws,
        /// so the request stops before the access check and the encounter lookup.
        /// </summary>
        public void CheckSuspiciousArguments(AddMedArg arg)
        {
            foreach (var trans in arg.Transactions)
            {
                var liLotBll = finder.SafeLoad<LILotBLL>(trans.LILotId);
                if (liLotBll == null)
                {
                    throw new SuspiciousArgumentsException($"Could not find lot with id: {trans.LILotId}.");
                }

                if (liLotBll.ClinicalCodeId != arg.ClinicalCodeId)
                {
                    throw new SuspiciousArgumentsException(
                        $"ClinicalCodeId {liLotBll.ClinicalCodeId} of Lot with Id {trans.LILotId} specified in the Transaction does not match Medication {arg.ClinicalCodeId}.");
                }
            }
        }
   
        /// <summary>
        /// Builds a new list on each read: the shared diagnosis and code-related parts plus the
        /// current medications part. ToList copies, so adding the extra part never changes
        /// WellKnownParts.
        /// </summary>
        public List<string> ChartNotePartsToUpdate
        {
            get
            {
                var parts = WellKnownParts.DiagAndCodeRelatedParts.ToList();
                parts.Add(ChartElementIds.CurrentMedicationsPartID);

                return parts;
            }
        }
    }
}
