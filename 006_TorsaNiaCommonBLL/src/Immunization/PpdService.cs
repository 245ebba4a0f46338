/*
 * Saves, links and deletes PPD records, either on their own or as part of an encounter. The
 * standalone Save and DeletePpd lock the record through the lock helper and add it to the
 * transaction's locked objects. SaveToEncounter and DeletePpdFromEncounter first run the encounter
 * precondition check, which supplies the encounter and its note, and release the note's lock in a
 * finally block. Encounter links are EncounterPpdInfoBLL rows joining a PPD id to an encounter id,
 * and the association queries read them to decide whether a PPD may be deleted. SetPpdProperties
 * is the one place request fields are copied onto a PPD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Common.BLL.Util.Locking;

namespace TorsaNia.Common.BLL.Immunization
{
    public class PpdService : EncounterCodeServiceBase, IPpdService
    {
        /// <summary>
        /// Supplies the encounter and its note to the two encounter methods; the standalone methods
        /// don't use it.
        /// </summary>
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly ILockHelper lockHelper;
        /// <summary>
        /// Answers per-patient access; wherever an existing PPD is read, the check uses the loaded
        /// PPD's PatientId.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PpdService(IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater, EncounterPreconditionChecker preconditionChecker, ILockHelper lockHelper, IRestrictedAccessCache restrictedAccessCache)
            : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.lockHelper = lockHelper;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        /// <summary>
        /// Creates or updates a PPD outside any encounter. isNew chooses between a fresh entity and
        /// a locked, version-checked load of arg.ImmTbInfoId, whose .Value is read on that path.
        /// </summary>
        public PpdResponse Save(AddUpdatePpdArg arg, bool isNew)
        {
            using (var trans = transFactory.CreateTrans())
            {
                // Access to the supplied patient is checked before anything is loaded or locked,
                // so a caller forbidden that patient never takes a lock on the record.
                if (!restrictedAccessCache.CurrentUserCanAccess2(arg.PatientId))
                {
                    return new PpdResponse(new ForbiddenError("You do not have access to this patient."));
                }

                PpdBLL ppd;
                if (isNew)
                {
                    // only update the ppd info, add new
                    ppd = entityFactory.Create<PpdBLL>();
                }
                else
                {
                    // lock and load existing ppd info to encounter
                    var getRes = lockHelper.LockLoadAndVersionCheck<PpdBLL>(arg.ImmTbInfoId.Value, arg.RowVersion);
                    if (getRes.HasError)
                    {
                        return new PpdResponse(getRes.Error);
                    }

                    ppd = getRes.Entity;

                    // The PPD is added to the transaction's locked objects before the access
                    // check, so it is registered even when that check returns Forbidden.
                    trans.LockedObjects.Add(ppd);

                    // The loaded record's patient is checked too, because an existing PPD keeps
                    // its stored PatientId and the one in arg is never copied onto it.
                    if (!restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
                    {
                        return new PpdResponse(new ForbiddenError("You do not have access to this patient."));
                    }
                }

                SetPpdProperties(isNew, arg, ppd);
                // Validation runs after the copy so it sees the requested values; a failure
                // returns before anything is written.
                if (!ppd.Validate())
                {
                    return new PpdResponse(new ValidationErrors(ppd));
                }

                ppd.Save(trans);

                // AcceptChanges and Commit run inside HandleSaveErrors, and a non-null result from
                // it becomes the error response instead of the PPD.
                var error = ResponseErrorHelper.HandleSaveErrors(() =>
                {
                    ppd.AcceptChanges();

                    trans.Commit();
                }, ppd);

                if(error != null)
                    return new PpdResponse(error);

                return new PpdResponse(ppd);
            }
        }

        /// <summary>
        /// Creates or updates a PPD from within an encounter. The precondition check runs with
        /// checkLocked and IfFinalizedCanAddend, so a finalized encounter can still reach the save.
        /// In that case the PPD and its link are saved, but the chart note is left untouched.
        /// </summary>
        public EncounterResponse SaveToEncounter(AddUpdatePpdArg arg, DravivelUserBLL currentUser, bool isNew, bool isResult)
        {
            var checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, checkLocked: true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse { Error = checkResult.ResponseError };
            }

            var encNote = checkResult.EncounterNote;
            var enc = checkResult.Encounter;

            try
            {
                using (var trans = transFactory.CreateTrans())
                {
                    PpdBLL ppd;

                    if (isNew)
                    {
                        // only update the ppd info, add new
                        ppd = entityFactory.Create<PpdBLL>();
                    }
                    else
                    {
                        // A result may be recorded on a PPD loaded straight by id, even one not
                        // yet linked to this encounter. Otherwise the PPD must be found among the
                        // encounter's own links, where null entries are skipped by the ?.
                        // operator.
                        if (isResult && arg.ImmTbInfoId != null)
                        {
                            ppd = finder.SafeLoad<PpdBLL>(arg.ImmTbInfoId.Value);
                        }
                        else
                        {
                            ppd = enc.AllPPDInfos.FirstOrDefault(p => p?.Ppd.ImmTbInfoId == arg.ImmTbInfoId)?.Ppd;
                        }

                        // Either lookup may return nothing, which ends the call with NotFound
                        // before any save.
                        if (ppd == null)
                        {
                            return new TorsaNia.Common.BLL.Encounter.EncounterResponse(new NotFoundError(typeof(PpdBLL), arg.ImmTbInfoId.Value));
                        }

                        if (!restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
                        {
                            return new TorsaNia.Common.BLL.Encounter.EncounterResponse(new ForbiddenError("You do not have access to this patient."));
                        }
                    }

                    SetPpdProperties(isNew, arg, ppd);
                    if (!ppd.Validate())
                    {
                        return new TorsaNia.Common.BLL.Encounter.EncounterResponse(new ValidationErrors(ppd));
                    }

                    ppd.Save(trans);

                    // if this is for adding a new encounter ppd info,
                    // or update a result prior to the encounter being finalized
                    // then save the encounter ppd info
                    if (isNew || (isResult && !enc.AllPPDInfos.Any(p => p?.ImmTbInfoId == ppd.ImmTbInfoId)))
                    {
                        var enounterPpdInfo = entityFactory.Create<EncounterPpdInfoBLL>();
                        enounterPpdInfo.ImmTbInfoId = ppd.ImmTbInfoId;
                        enounterPpdInfo.EncounterId = enc.EncounterId;
                        enounterPpdInfo.Save(trans);

                        enc.AllPPDInfos.Add(enounterPpdInfo);
                        enounterPpdInfo.Ppd = ppd; // make working with the entity a little easier and immediate after add me available to be checked for unsaved changes
                    }

                    var error = ResponseErrorHelper.HandleSaveErrors(() =>
                    {
                        enc.AcceptChanges();
                        ppd.AcceptChanges();

                        // The PPD part of the chart note is rebuilt and saved only while the
                        // encounter is unfinalized; the commit happens either way.
                        if (!enc.Finalized.GetValueOrDefault())
                        {
                            chartNoteUpdater.UpdatePart(enc, encNote, ChartElementIds.PPDPartID);
                            encNote.Save(trans);

                            encNote.AcceptChanges();
                        }

                        trans.Commit();
                    }, encNote);

                    return GetResponse(error, enc);
                }
            }
            finally
            {
                // Runs on every exit, including early error returns and exceptions, so the note
                // lock taken by the precondition check is released.
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Deletes a standalone PPD by id. It locks without a row-version check and refuses when
        /// any encounter link exists, leaving such PPDs to be removed through the encounter path.
        /// </summary>
        public PpdResponse DeletePpd(int ppdId)
        {
            using (var trans = transFactory.CreateTrans())
            {
                var getRes = lockHelper.LockAndLoad<PpdBLL>(ppdId);
                if (getRes.HasError)
                {
                    return new PpdResponse(getRes.Error);
                }

                var ppd = getRes.Entity;
                trans.LockedObjects.Add(ppd);

                if (!restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
                {
                    return new PpdResponse(new ForbiddenError("You do not have access to this patient."));
                }

                // don't delete the ppd, the user will have the ability to delete the ppd
                // when they delete the encounter from an encounter list (ppd info on encounter)
                if (AssociatedWithAnyEncounter(ppd.ImmTbInfoId.Value))
                {
                    return new PpdResponse(new ForbiddenError("Cannot delete PPD because it is associated with an Encounter."));
                }

                ppd.Delete(trans);

                trans.Commit();

                return new PpdResponse(ppd);
            }
        }

        /// <summary>
        /// Detaches a PPD from one encounter, and deletes the PPD itself only if no other encounter
        /// still links to it.
        /// </summary>
        public EncounterResponse DeletePpdFromEncounter(DeletePpdArg arg, DravivelUserBLL currentUser)
        {
            var checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, checkLocked: true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse { Error = checkResult.ResponseError };
            }

            var encNote = checkResult.EncounterNote;
            var enc = checkResult.Encounter;

            try
            {
                using (var trans = transFactory.CreateTrans())
                {
                    // Unlike DeletePpd, this path checks the row version, so a stale request fails
                    // here before the encounter is changed.
                    var getRes = lockHelper.LockLoadAndVersionCheck<PpdBLL>(arg.ImmTbInfoId.Value, arg.RowVersion);
                    if (getRes.HasError)
                    {
                        return new EncounterResponse(getRes.Error);
                    }

                    var ppd = getRes.Entity;
                    trans.LockedObjects.Add(ppd);

                    if (!restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
                    {
                        return new EncounterResponse(new ForbiddenError("You do not have access to this patient."));
                    }

                    // remove from the list
                    var ppdInfo = enc.AllPPDInfos.FirstOrDefault(p => p.ImmTbInfoId == ppd.ImmTbInfoId);
                    // The PPD must be linked to this encounter; a locked PPD that is linked only
                    // elsewhere yields NotFound.
                    if (ppdInfo == null)
                    {
                        return new EncounterResponse(new NotFoundError(typeof(PpdBLL), arg.ImmTbInfoId.Value));
                    }
                    if (ppdInfo != null)
                    {
                        // Example: PPD 42, linked to encounters 7 and 9 and deleted from 7, loses
                        // only its link to 7. The later check finds encounter 9 and keeps the PPD.
                        // That query excludes this encounter's id, so the link removed here can't
                        // count.
                        enc.AllPPDInfos.Remove(ppdInfo);
                        enc.Save(trans);
                    }

                    // only perform delete on encounter ppd info if it is NOT associated with another encounter
                    if (!AssociatedWithOtherEncounters(ppd.ImmTbInfoId.Value, enc.EncounterId.Value))
                    {
                        // remove if no longer assoc with an encounter
                        ppd.Delete(trans);
                    }

                    var error = ResponseErrorHelper.HandleSaveErrors(() =>
                    {
                        enc.AcceptChanges();

                        if (!enc.Finalized.GetValueOrDefault())
                        {
                            chartNoteUpdater.UpdatePart(enc, encNote, ChartElementIds.PPDPartID);
                            encNote.Save(trans);

                            encNote.AcceptChanges();
                        }

                        trans.Commit();
                    }, encNote);

                    return GetResponse(error, enc);
                }
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// True when any link row names this PPD id; DeletePpd uses it to refuse deletion.
        /// </summary>
        public bool AssociatedWithAnyEncounter(int immTBInfoId)
        {
            var preds = new Predicate("IMM_TB_INFO_ID", Operator.EQ, immTBInfoId);
            var encouterPpdInfo = finder.Search<EncounterPpdInfoBLL>("", preds);

            return encouterPpdInfo.Count > 0;
        }

        /// <summary>
        /// Searches link rows with both predicates, the PPD id and an encounter id other than the
        /// given one, and reports whether any match.
        /// </summary>
        public bool AssociatedWithOtherEncounters(int immTBInfoId, int encounterId)
        {
            var preds = new Predicate[]
            {
                new Predicate("IMM_TB_INFO_ID", Operator.EQ, immTBInfoId),
                new Predicate("ENCOUNTER_ID", Operator.NotEQ, encounterId)
            };

            var encouterPpdInfo = finder.Search<EncounterPpdInfoBLL>("", preds);

            return encouterPpdInfo.Count > 0;
        }

        /// <summary>
        /// Lists the patient's PPDs whose PPD_RESULT column is null, returned as a new list.
        /// </summary>
        public List<PpdBLL> PpdsWithoutResults(int patientId)
        {
            var preds = new Predicate[]
            {
                new Predicate("PATIENT_ID", Operator.EQ, patientId),
                new Predicate("PPD_RESULT", Operator.IS_NULL)
            };

            var ppds = finder.Search<PpdBLL>("", preds);

            return ppds.ToList();
        }

        /// <summary>
        /// Copies the request onto the PPD. Every field except PatientId is overwritten with
        /// whatever arg holds, nulls included, so callers must send the full record. The row
        /// version is set from arg on new records too.
        /// </summary>
        public void SetPpdProperties(bool isNew, AddUpdatePpdArg arg, PpdBLL ppd)
        {
            ppd.SetRowVersion(arg.RowVersion);

            // only update patient id on new
            if( isNew )
                ppd.PatientId = arg.PatientId;

            ppd.Reason = arg.Reason;
            ppd.Dose = arg.Dose;
            ppd.Units = arg.Units;
            ppd.Route = arg.Route;
            ppd.Site = arg.Site;
            ppd.Manufacturer = arg.Manufacturer;
            ppd.Lot = arg.Lot;
            ppd.ExpirationDate = arg.ExpirationDate;
            ppd.Note = arg.Note;
            ppd.TestDate = arg.TestDate;
            ppd.TestTime = arg.TestTime;
            ppd.Induration = arg.Induration;
            ppd.ResultDate = arg.ResultDate;
            ppd.ResultTime = arg.ResultTime;
            ppd.PpdResult = arg.PpdResult;
            ppd.ReadBy = arg.ReadBy;
            ppd.StepNumber = arg.StepNumber;
            ppd.ImmTbInfoType = arg.ImmTbInfoType;
            ppd.InhStartDate = arg.InhStartDate;
        }
    }
}
