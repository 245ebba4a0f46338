/*
 * Runs encounter and chart-note operations: it builds new encounters, creates and updates them,
 * signs them from a task, locks and unlocks them, edits, locks and addends note parts, and deletes
 * them. Most public methods first ask the precondition checker for the entities they need and
 * return its ResponseError unchanged on failure. They then change the entities and save inside
 * ResponseErrorHelper.HandleSaveErrors. GetResponse puts either the encounter or the error into
 * the response. Methods that work on an existing encounter or note release the note lock and then
 * the encounter lock in a finally block, so this happens on every return path.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Medication.DradaRa;
using TorsaNia.Common.BLL.ResponseError;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter
{
    /// <summary>
    /// Holds no state except the dependencies set in the constructor. Each call works only on the
    /// entities it loads or creates.
    /// </summary>
    public class EncounterService : IEncounterService
    {
        private readonly IEntityFinder finder;
        private readonly ChartNoteUpdater chartNoteUpdater;
        private readonly EncounterFactory encounterFactory;
        private readonly EncounterNoteFactory encounterNoteFactory;
        private readonly IEncounterPreconditionChecker preconditionChecker;
        /// <summary>
        /// Read for the default telephone chart template and for the three web portal flags that
        /// decide whether the portal fields are copied.
        /// </summary>
        private readonly IPrefMgr prefMgr;
        /// <summary>
        /// NewEncounter, UpdateEncounter, LockEncounter and the one-argument DeleteEncounter open
        /// their own transaction here. HandleTask and the two-argument DeleteEncounter use the
        /// caller's transaction, and the note-part methods call Save with no transaction.
        /// </summary>
        private readonly ITransFactory transFactory;
        private readonly ITimeSvc timeSvc;
        /// <summary>
        /// Used only by LockEncounter to check the caller's credential before the lock state
        /// changes.
        /// </summary>
        private readonly UserIdentityConfirmSvc confirmIdentSvc;

        /// <summary>
        /// Stores the dependencies as given, with no null checks.
        /// </summary>
        public EncounterService( IEntityFinder finder,
                                    ChartNoteUpdater chartNoteUpdater,
                                    EncounterFactory encounterFactory,
                                    EncounterNoteFactory encounterNoteFactory,
                                    IEncounterPreconditionChecker preconditionChecker,
                                    IPrefMgr prefMgr,
                                    ITransFactory transFactory,
                                    ITimeSvc timeSvc,
                                    UserIdentityConfirmSvc confirmIdentSvc)
        {
            this.finder                 = finder;
            this.chartNoteUpdater       = chartNoteUpdater;
            this.encounterFactory       = encounterFactory;
            this.encounterNoteFactory   = encounterNoteFactory;
            this.preconditionChecker    = preconditionChecker;
            this.prefMgr                = prefMgr;
            this.transFactory           = transFactory;
            this.timeSvc                = timeSvc;
            this.confirmIdentSvc        = confirmIdentSvc;
        }

        /// <summary>
        /// Builds an encounter for the patient and returns it unsaved, because nothing here calls
        /// Save.
        /// </summary>
        public EncounterResponse GetNewEncounter( int patientId, bool telephoneEncounter, DravivelUserBLL currentUser )
        {
            PatientBLL pat = finder.SafeLoad<PatientBLL>( patientId );

            // A null result from SafeLoad means the patient id did not load, and no encounter is
            // created.
            if( pat is null )
            {
                return new EncounterResponse()
                {
                    Error = new NotFoundError( typeof( EncounterBLL ), patientId )
                };
            }

            EncounterBLL encounter = encounterFactory.Create( pat, currentUser );

            // Only telephone encounters look at the preference, and the factory's template is
            // replaced only when the preference has a value. In every other case the template the
            // factory set is kept.
            if( telephoneEncounter )
            {
                if( prefMgr.Clinical.DefaultTelephoneChartTemplate.HasValue )
                {
                    encounter.ChartTemplateId = prefMgr.Clinical.DefaultTelephoneChartTemplate;
                }
            }

            return GetResponse( null, encounter );
        }

        /// <summary>
        /// Signs the encounter and then its chart note for the given task, using the caller's
        /// transaction. No Commit is called here, so the caller decides whether the signature is
        /// kept.
        /// </summary>
        public EncounterResponse HandleTask( TransBLL trans, HandleTaskArg arg, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.Check( arg, currentUser.DravivelUserId.Value, false );

            if( !results.Success )
            {
                return new EncounterResponse
                {
                    Error = results.ResponseError
                };
            }

            EncounterBLL enc = results.Encounter;
            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                // The edit lock must be held before anything is checked or changed. If another
                // user holds it, EditConflictLock reports that lock through lockResult.
                LockResult lockResult = enc.LockAndReport();

                if( !lockResult.AcquiredLock )
                {
                    return new EncounterResponse( new EditConflictLock( enc, lockResult ) );
                }

                // The encounter is refreshed after the lock is taken, so the Locked check below
                // reads its state from after the lock rather than from when the checker loaded it.
                enc.Refresh( false );

                // A null Locked counts as not locked.
                if( enc.Locked.GetValueOrDefault() )
                {
                    return new EncounterResponse( new ValidationErrors( "Cannot sign a locked encounter." ) );
                }

                // The encounter is signed first. If that returns an error, the method returns
                // before the note is touched.
                ResponseErrorBase encError = ResponseErrorHelper.HandleSaveErrors( () =>
                 {
                     enc.Sign( trans, arg.Task, true );
                 }, enc );

                if( encError != null )
                {
                    return new EncounterResponse
                    {
                        Error = encError
                    };
                }

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                {
                    // The note updater returns the signed note text. That text is saved in the
                    // same transaction as the encounter signature.
                    encNote.Note = chartNoteUpdater.Sign( arg.Task, encNote.Note, currentUser );
                    encNote.Save( trans );
                    encNote.AcceptChanges();
                    // LoadTrans is set to trans before ReloadAllNotes, so the reload goes through
                    // the transaction that holds the note just saved.
                    enc.LoadTrans = trans;
                    enc.ReloadAllNotes();
                }, encNote );

                return GetResponse( error, enc );
            }
            finally
            {

                // The null-conditional calls let the finally block run even if the checker
                // returned no note or encounter.
                encNote?.ReleaseLock();
                enc?.ReleaseLock();
            }
        }

        /// <summary>
        /// Creates the encounter and its chart note, fills both from arg, and saves them in a new
        /// transaction. When a DradaRa renewal task id is given, the renewal step runs in the same
        /// transaction.
        /// </summary>
        public EncounterResponse NewEncounter( IAddEncounterArg arg, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckNewEncounter( arg, currentUser );

            if( !results.Success )
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }

            // The patient and chart template come from the precondition result, not from ids in
            // arg.
            EncounterBLL enc = encounterFactory.Create( results.Patient, currentUser );
            // SetEncounterProperties does not copy ChartTemplateId, so it is set here.
            enc.ChartTemplateId = arg.ChartTemplateId;

            SetEncounterProperties( arg, enc );
            
            encounterNoteFactory.NewEncounterNote( enc, results.ChartTemplate );

            ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
            {
                // The transaction is disposed without a commit on every path that does not reach
                // Commit, including the Dradara error return.
                using var trans = transFactory.CreateTrans();

                // The encounter is saved first because the renewal step reads EncounterId.Value,
                // which the code expects to be set after Save.
                enc.Save( trans );
                // DradaraRenewalStatus.Value is read only when a renewal task id is present, so
                // that status is expected to be set whenever the id is.
                if ( arg.DradaraRenewalTaskId != null)
                {
                    DradaRaRenewalResponse dradaraResponse =
                        new DradaRaRenewalStartProcess(finder)
                            .EncounterCreated(trans, arg.DradaraRenewalTaskId.Value, enc.EncounterId.Value, currentUser,
                                              arg.DradaraRenewalStatus.Value, arg.ReplaceNote);

                    if( dradaraResponse.Error != null)
                    {
                        // Returning here also skips AcceptChanges, so the encounter keeps its
                        // pending changes.
                        return dradaraResponse.Error;
                    }
                }

                trans.Commit();
                // Changes are accepted only after the commit succeeds.
                enc.AcceptChanges();
                return null;
            }, enc );

            return GetResponse( error, enc );
        }

        /// <summary>
        /// Applies arg to an existing encounter and, unless the encounter is finalized, rewrites
        /// the encounter part of its chart note, all in one transaction.
        /// </summary>
        public EncounterResponse UpdateEncounter( IUpdateEncounterArg arg, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckUpdateEncounter( arg, currentUser );

            if( !results.Success )
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }

            EncounterBLL enc = results.Encounter;
            EncounterNoteBLL encNote = results.EncounterNote;

            // The properties are set before the transaction opens. If the save fails, the
            // in-memory encounter still holds the new values.
            SetEncounterProperties( arg, enc );

            try
            {
                using TransBLL trans = transFactory.CreateTrans();

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                  {
                      enc.Save( trans );

                      // The coding changes are accepted right after the encounter save, before the
                      // note is updated.
                      enc.AcceptCodingChanges();

                      // A finalized encounter (true) saves only its own fields and leaves the
                      // chart note unchanged. Null counts as not finalized.
                      if( !enc.Finalized.GetValueOrDefault() )
                      {
                          // Rebuilds the encounter part of the note from the updated encounter
                          // fields.
                          chartNoteUpdater.UpdatePart( enc, encNote, ChartElementIds.EncounterPartID );
                          encNote.Save( trans );
                          encNote.AcceptChanges();
                      }

                      // The notes are reloaded only after the commit, so they are read as
                      // committed.
                      trans.Commit();
                      enc.ReloadAllNotes();
                  }, encNote );

                return GetResponse( error, enc );
            }
            finally
            {

                encNote?.ReleaseLock();
                enc?.ReleaseLock();
            }
        }

        

        /// <summary>
        /// Sets the encounter's locked state to arg.Lock after the edit lock, state and credential
        /// checks pass. The credential is checked only after the state checks, so a request that
        /// would fail anyway never reaches the identity service.
        /// </summary>
        public EncounterResponse LockEncounter(LockEncounterArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult results = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, false);

            if (!results.Success)
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }
            EncounterBLL enc = results.Encounter;
            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                LockResult lockResult = enc.LockAndReport();

                if (!lockResult.AcquiredLock)
                {
                    return new EncounterResponse(new EditConflictLock(enc, lockResult));
                }

                // Only an explicit true blocks the change. A null Finalized passes.
                if (enc.Finalized == true)
                {
                    return new EncounterResponse(new ValidationErrors("Encounter is finalized."));
                }

                // Locked is nullable and compared to a plain bool. For example, Locked true with
                // Lock true gives "already Locked", Locked false with Lock false gives "already
                // Unlocked", and a null Locked never matches, so the change goes ahead.
                if (enc.Locked == arg.Lock)
                {
                    string message = enc.Locked == true ? "Locked" : "Unlocked";
                    return new EncounterResponse(new ValidationErrors($"Encounter is already {message}."));
                }
                if (!confirmIdentSvc.ConfirmIdentity(arg.Credential))
                {
                    var label = confirmIdentSvc.GetCredentialLabel();
                    return new EncounterResponse(new ValidationErrors($"Invalid {label}."));
                }

                using TransBLL trans = transFactory.CreateTrans();

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() =>
                {
                    // arg.Lock is not passed here. When Locked has a value, the check above
                    // guarantees the change moves away from the current state.
                    enc.DoEncounterLockUnLock(trans);
                    trans.Commit();
                    enc.ReloadAllNotes();
                }, encNote);

                return GetResponse(error, enc);
            }
            finally
            {

                encNote?.ReleaseLock();
                enc?.ReleaseLock();
            }
        }

        /// <summary>
        /// Copies the fields shared by add and update arguments onto the encounter. Patient,
        /// division and appointment are set only for an add argument.
        /// </summary>
        private void SetEncounterProperties(IEncounterArgCommon arg, EncounterBLL enc)
        {
            enc.ProviderId = arg.ProviderId;

            if (arg is IAddEncounterArg addArg)
            {
                enc.PatientId = addArg.PatientId;
                enc.DivisionId = addArg.DivisionId;
                enc.AppointmentId = addArg.AppointmentId;
            }

            // For an update, DivisionId comes from the stored encounter, because only an add
            // argument sets it above. If none of the three portal flags is on, the stored portal
            // fields are left as they are.
            if (prefMgr.WebPortal.GetEnableWebEncounterSummaryReport(enc.DivisionId.Value) ||
                prefMgr.WebPortal.EnableChartNoteWebPortal || prefMgr.WebPortal.EnableEncounterSummaryWebPortal)
            {
                enc.PublishedToPortal = arg.PublishedToPortal;
                // For example, PublishedToPortal true stores a null reason, while false or null
                // stores arg.DoNotPublishReason.
                enc.DoNotPublishReason = enc.PublishedToPortal == true ? null : arg.DoNotPublishReason;
            }

            enc.EncounterType = arg.EncounterType;
            enc.EncounterDate = arg.EncounterDate;
            enc.EncounterLength = arg.EncounterLength;
            enc.ProviderOfRecordId = arg.ProviderOfRecordId;
            enc.ReasonForEncounter = arg.ReasonForEncounter;
            enc.PatientPlanId = arg.PatientPlanId;
            // Restricted is reset to false only when adding. An update keeps the stored value.
            if (arg is IAddEncounterArg)
            {
                enc.Restricted = false;
            }
            enc.Active = arg.Active;
            enc.EncounterTagId = arg.EncounterTagId;

            // This is the encounter's own Note field, not the chart note text held by
            // EncounterNoteBLL.
            enc.Note = arg.Note;
        }

        /// <summary>
        /// Replaces the text of one chart note part, provided the note is neither locked nor
        /// finalized. It saves the note without a transaction.
        /// </summary>
        public EncounterResponse UpdateChartNoteNote( UpdateChartNoteNoteArg args, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckUpdateNote( args, currentUser.DravivelUserId.Value, NoteFinalizedCheck.NotLockedOrFinalized );

            if( !results.Success )
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }

            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                UpdatePartNoteResult update = chartNoteUpdater.UpdatePartNote( encNote.Note, args.NotePartId, args.EntryAreaTag, args.Note, args.OriginalNote, true );

                // The concurrency conflict also returns the encounter next to the error, which
                // GetResponse never does. Any status other than the two handled here goes on to
                // the save.
                if( update.Status == UpdatePartNoteResultStatus.PartModifiedByAnotherUser )
                {
                    return new EncounterResponse
                    {
                        Error = new EditConflictConcurrency( encNote ),
                        Encounter = results.Encounter
                    };
                }

                if( update.Status == UpdatePartNoteResultStatus.NoteLocked )
                {
                    return new EncounterResponse
                    {
                        Error = new ForbiddenError( "Note is locked." )
                    };
                }

                encNote.Note = update.NewEncounterNote;

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                {
                    encNote.Save();
                    encNote.AcceptChanges();
                }, encNote );

                return GetResponse( error, results.Encounter );
            }
            finally
            {

                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Changes one part of a finalized note, then runs the addendum step over the updated text
        /// and stamps the addendum date.
        /// </summary>
        public EncounterResponse AddendChartNoteNote( AddendChartNoteNoteArg args, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckUpdateNote( args, currentUser.DravivelUserId.Value, NoteFinalizedCheck.IsFinalized );

            if( !results.Success )
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }

            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                UpdatePartNoteResult update = chartNoteUpdater.UpdatePartNote( encNote.Note, args.NotePartId, args.EntryAreaTag, args.Note, args.OriginalNote, false );

                // Only the concurrency status becomes an error here. Any other status goes on to
                // the addendum.
                if( update.Status == UpdatePartNoteResultStatus.PartModifiedByAnotherUser )
                {
                    return new EncounterResponse
                    {
                        Error = new EditConflictConcurrency( encNote ),
                        Encounter = results.Encounter
                    };
                }
                string updatedNote = chartNoteUpdater.Addend( results.Encounter, update.NewEncounterNote, currentUser, "" );
                encNote.Note = updatedNote;

                // The time comes from the injected time service, as in the other addendum and
                // part-lock methods.
                encNote.LastAddendumDate = timeSvc.Now;

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                {
                    encNote.Save();
                    encNote.AcceptChanges();
                }, encNote );

                return GetResponse( error, results.Encounter );
            }
            finally
            {

                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Locks one part of a note that is neither locked nor finalized. The note updater gets the
        /// current time and user and returns the new note text or a status.
        /// </summary>
        public EncounterResponse LockChartNoteNote( LockChartNoteNoteArg args, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckUpdateNote( args, currentUser.DravivelUserId.Value, NoteFinalizedCheck.NotLockedOrFinalized );

            if( !results.Success )
            {
                return new EncounterResponse()
                {
                    Error = results.ResponseError
                };
            }

            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                LockPartNoteResult lockUpdate = chartNoteUpdater.LockPartNote( encNote, args.PartId, args.AssociateTag, args.OriginalLockMsg, timeSvc.Now, currentUser );

                if( lockUpdate.Status == LockPartNoteResultStatus.PartModifiedByAnotherUser )
                {
                    return new EncounterResponse()
                    {
                        Error = new EditConflictConcurrency( encNote ),
                        Encounter = results.Encounter
                    };
                }
                // An AccessDenied status becomes a Forbidden error without the encounter. Any
                // other status goes on to the save.
                if( lockUpdate.Status == LockPartNoteResultStatus.AccessDenied )
                {
                    return new EncounterResponse { Error = new ForbiddenError( "Access Denied" ) };
                }
                encNote.Note = lockUpdate.NewEncounterNote;

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                  {
                      encNote.Save();
                      encNote.AcceptChanges();
                  }, encNote );

                return GetResponse( error, results.Encounter );
            }
            finally
            {

                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Appends arg.Addendum to a finalized note and records when it was added.
        /// </summary>
        public EncounterResponse Addend( AddendumArg arg, DravivelUserBLL currentUser )
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckUpdateNote( arg, currentUser.DravivelUserId.Value, NoteFinalizedCheck.IsFinalized );

            if( !results.Success )
            {
                return new EncounterResponse
                {
                    Error = results.ResponseError
                };
            }

            EncounterNoteBLL encNote = results.EncounterNote;

            try
            {
                encNote.Note = chartNoteUpdater.Addend( results.Encounter, encNote.Note, currentUser, arg.Addendum );
                encNote.LastAddendumDate = timeSvc.Now;

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors( () =>
                  {
                      encNote.Save();
                      encNote.AcceptChanges();
                  }, encNote );

                return GetResponse( error, results.Encounter );
            }
            finally
            {

                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Marks the encounter for deletion and deletes it in the caller's transaction, without
        /// committing. The encounter is validated after it is marked and before the edit lock is
        /// taken.
        /// </summary>
        public EncounterResponse DeleteEncounter(TransBLL trans, int encounterId, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult results = preconditionChecker.CheckEncounter(encounterId, currentUser.DravivelUserId.Value);

            if (!results.Success)
            {
                return new EncounterResponse(results.ResponseError);
            }

            EncounterBLL enc = results.Encounter;

            enc.MarkForDeletion();

            if (!enc.Validate())
            {
                return new EncounterResponse(new ValidationErrors(enc));
            }

            LockResult lockResult = enc.LockAndReport();

            if (!lockResult.AcquiredLock)
            {
                return new EncounterResponse(new EditConflictLock(enc, lockResult));
            }

            // The lock is not released in this method. The encounter is registered in the
            // transaction's LockedObjects instead.
            trans.LockedObjects.Add(enc);
            enc.Delete(trans);

            return new EncounterResponse();
        }

        /// <summary>
        /// Wraps the delete in its own transaction. It commits only when no error comes back, and
        /// otherwise disposes the transaction without a commit.
        /// </summary>
        public EncounterResponse DeleteEncounter(int encounterId, DravivelUserBLL currentUser)
        {
            using (var trans = transFactory.CreateTrans())
            {
                var deleteResult = DeleteEncounter(trans, encounterId, currentUser);
                if (deleteResult.Error == null)
                    trans.Commit();
                return deleteResult;
            }
        }

        /// <summary>
        /// The response holds either the encounter or the error, never both. A null error always
        /// means success.
        /// </summary>
        private EncounterResponse GetResponse(ResponseErrorBase error, EncounterBLL enc)
        {
            if (error == null)
            {
                return new EncounterResponse
                {
                    Encounter = enc
                };
            }

            return new EncounterResponse
            {
                Error = error
            };
        }
    }

    /// <summary>
    /// Holds what the precondition checker loaded and any error it found. Which entity properties
    /// are filled depends on the check that ran.
    /// </summary>
    public class EncounterPreconditionsResult
    {
        /// <summary>
        /// Returns this object, so a check can set the error and return the result in one
        /// expression.
        /// </summary>
        public EncounterPreconditionsResult SetError(ResponseErrorBase responseError)
        {
            ResponseError = responseError;
            return this;
        }

        public ResponseErrorBase ResponseError { get; private set; }

        public EncounterNoteBLL EncounterNote { get; set; }
        public EncounterBLL Encounter { get; set; }
        public PatientBLL Patient { get; set; }
        public ChartTemplateBLL ChartTemplate { get; set; }

        /// <summary>
        /// Success depends only on ResponseError being null, whatever the entity properties hold.
        /// </summary>
        public bool Success => ResponseError == null;
    }

}
