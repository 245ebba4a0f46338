/*
 * Manages immunizations. Encounter-scoped adds, updates and deletes first pass the encounter
 * precondition checker, which supplies the encounter and its note; they then edit the immunization
 * through that encounter and release the note's lock in a finally block. Inventory dispensing
 * either queues a transaction while properties are set or is left for a later Fill call. QuickAdd
 * and AddUpdateOffSiteImm work on a patient rather than an encounter. Each checks restricted
 * access, writes inside one TransBLL and commits only after every save has succeeded.
 */
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Common.BLL.ResponseError;
using SelveMex.Common.BLL.Inventory;
using TorsaNia.Common.BLL.Util.Locking;
using SelveMex.Common.BLL.User;
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Common.BLL.Immunization;
using SelveMex.Common.BLL.Lookup;

namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    /// <summary>
    /// The `finder` and `transFactory` used below come from EncounterCodeServiceBase, which
    /// receives them through the constructor.
    /// </summary>
    public class ImmunizationService : EncounterCodeServiceBase, IImmunizationService
    {
        private readonly ImmunizationFactory immFactory;
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly ILITransactionFactory liTransFactory;
        private readonly FillHelper fillHelper;
        private readonly ILockHelper lockHelper;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        /// <summary>
        /// Stores the collaborators this class uses itself and hands the transaction factory, chart
        /// note updater, entity factory and finder to the base class.
        /// </summary>
        public ImmunizationService(ImmunizationFactory immFactory, IEntityFactory entityFactory, IEntityFinder finder, ITransFactory transFactory, ChartNoteUpdater chartNoteUpdater, EncounterPreconditionChecker preconditionChecker, ILITransactionFactory liTransFactory, FillHelper fillHelper, ILockHelper lockHelper, IRestrictedAccessCache restrictedAccessCache) : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.immFactory = immFactory;
            this.preconditionChecker = preconditionChecker;
            this.liTransFactory = liTransFactory;
            this.fillHelper = fillHelper;
            this.lockHelper = lockHelper;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        /// <summary>
        /// Routes an existing immunization whose request does not ask for an encounter-note update
        /// to UpdateImmunizationOnly. Every other call, including every new immunization, loads the
        /// encounter and note through the precondition checker, applies the request and saves the
        /// whole encounter. DravivelUserId must have a value.
        /// </summary>
        public EncounterResponse AddOrUpdate(AddUpdateImmunizationArg arg, DravivelUserBLL currentUser, bool isNew, ImmunizationCodeBLL code)
        {
            // A new immunization never takes this path, whatever UpdateEncounterNote holds.
            if (!isNew && arg.UpdateEncounterNote == false)
                return UpdateImmunizationOnly(arg, currentUser);

            EncounterPreconditionsResult prereqs = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value);
            if (!prereqs.Success)
                return new EncounterResponse { Error = prereqs.ResponseError };

            EncounterNoteBLL encNote = prereqs.EncounterNote;
            EncounterBLL enc = prereqs.Encounter;

            try
            {
                ImmunizationBLL imm;
                if (isNew)
                {
                    // The new immunization is attached to the encounter before
                    // SetImmunizationProperties runs, so IsNew is still true there and a dispense
                    // transaction can be queued.
                    imm = immFactory.Create(code, currentUser, enc);
                    enc.AddImmunization(imm);
                }
                else
                {
                    // The search covers only this encounter's immunizations, so an id from another
                    // encounter produces NotFound.
                    imm = enc.AllImmunizations.FirstOrDefault(p => p.ImmunizationId == arg.ImmunizationId);
                    if (imm == null)
                        return new EncounterResponse(new NotFoundError(typeof(ImmunizationBLL), arg.ImmunizationId.Value));
                }

                SetImmunizationProperties(arg, imm);

                // Both conditions must hold. For example, an inventory-tracked vaccine with
                // AllocateLater false gives true. The same vaccine with AllocateLater true gives
                // false and leaves dispensing to Fill.
                bool decrease = imm.IncludedInLocalInventory == true && arg.AllocateLater == false;
                return Save(enc, encNote, null, decrease);
            }
            finally
            {
                // Runs on every exit after the preconditions passed, including the NotFound return
                // and any thrown exception.
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Saves only the immunization, not the encounter. The immunization is locked and loaded
        /// first, the owning encounter's preconditions are checked, and the request is applied. The
        /// save result and the encounter are then turned into the response.
        /// </summary>
        public EncounterResponse UpdateImmunizationOnly(AddUpdateImmunizationArg updateImmArg, DravivelUserBLL currentUser)
        {
            // The lock is taken before the precondition check, which is why every later return,
            // including a failed check, must pass through the finally block.
            LockHelperResult<ImmunizationBLL> r = lockHelper.LockAndLoad<ImmunizationBLL>(updateImmArg.ImmunizationId.Value);
            if (r.HasError)
                return new EncounterResponse(r.Error);

            try
            {
                ImmunizationBLL imm = r.Entity;

                EncounterPreconditionsResult prereqs = preconditionChecker.CheckEncounter(imm.EncounterId.Value, currentUser.DravivelUserId.Value);
                if (!prereqs.Success)
                    return new EncounterResponse { Error = prereqs.ResponseError };

                SetImmunizationProperties(updateImmArg, imm);
                // Marks the save so that it is handled as an immunization-only update.
                imm.SaveContext = AppliedCodeSaveContext.UpdateImmunizationOnly;

                // Save failures come back as a ResponseErrorBase instead of an exception, and
                // GetResponse combines that error with the encounter.
                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() => imm.Save(), imm);

                return GetResponse(error, prereqs.Encounter);
            }
            finally
            {
                r.Entity?.ReleaseLock();
            }
        }

        /// <summary>
        /// Removes the immunization from the encounter found by the precondition checker and saves
        /// the encounter and note with Save's default options.
        /// </summary>
        public EncounterResponse DeleteImmunization(DeleteImmunizationArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult prereqs = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value);
            if (!prereqs.Success)
                return new EncounterResponse { Error = prereqs.ResponseError };

            EncounterNoteBLL encNote = prereqs.EncounterNote;
            EncounterBLL enc = prereqs.Encounter;
            try
            {
                // As in AddOrUpdate, an id that is not on this encounter is reported as NotFound.
                ImmunizationBLL imm = enc.AllImmunizations.FirstOrDefault(d => d.ImmunizationId == arg.ImmunizationId);
                if (imm == null)
                    return new EncounterResponse(new NotFoundError(typeof(ImmunizationBLL), arg.ImmunizationId.Value));

                enc.RemoveImmunization(imm);
                return Save(enc, encNote);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Copies the request onto the immunization. Some fields are taken only in certain states:
        /// inventory-tracked immunizations keep their own manufacturer, lot, expiration and NDC
        /// code. The dispense transaction and ActionGuid are set only while the immunization is
        /// new.
        /// </summary>
        public void SetImmunizationProperties(AddUpdateImmunizationArg arg, ImmunizationBLL imm)
        {
            // The request's row version is applied first, so the later save is checked against the
            // version the client last saw.
            imm.SetRowVersion(arg.RowVersion);
            imm.Reason = arg.Reason;
            imm.ImmunizationDate = arg.Date;
            imm.BillStatus = arg.BillStatus;
            imm.ShowOnStatement = arg.ShowOnStatement;

            imm.Dose = arg.Dose;
            imm.Units = arg.Units;
            imm.Route = arg.Route;
            imm.Site = arg.Site;

            // When IncludedInLocalInventory is true, the four values sent in the request are
            // ignored.
            if (imm.IncludedInLocalInventory != true)
            {
                imm.Manufacturer = arg.Manufacturer;
                imm.Lot = arg.Lot;
                imm.ExpirationDate = arg.Expiration;
                imm.NdcCode = arg.NDCCode;
            }

            if (imm.IsNew)
            {
                // Queues the dispense transaction only for a new, inventory-tracked immunization
                // that is not deferred. An existing one is dispensed through Fill instead.
                if (imm.IncludedInLocalInventory == true && arg.AllocateLater == false)
                {
                    imm.PendingTransactions.Add(liTransFactory.Create(arg.DispenseArg));
                }
            }

            imm.VisProvided = arg.VISProvided;
            imm.VisDate = arg.VISDate;

            imm.Note = arg.Note;
            imm.SeriesComplete = arg.SeriesComplete;
            imm.DoseNumber = arg.DoseNumber;
            imm.WhiteboardStatus = arg.WhiteboardStatus;

            // The current modifier collection is reconciled with the requested list by the base
            // class.
            HandleModifiers(imm.AllImmunizationModifiers, arg.Modifiers);

            // ActionGuid is never overwritten on an existing immunization.
            if (imm.IsNew)
            {
                imm.ActionGuid = arg.ActionGuid;
            }
        }

        /// <summary>
        /// Dispenses inventory for an immunization that already exists. It loads without a lock,
        /// checks the owning encounter, verifies quantity on hand, queues a dispense transaction
        /// linked to this immunization and runs the fill helper. An empty response means success.
        /// </summary>
        public FillImmResponse Fill(FillImmunizationArg arg, DravivelUserBLL currentUser)
        {
            ImmunizationBLL imm = finder.SafeLoad<ImmunizationBLL>(arg.ImmunizationId.Value);
            if (imm == null)
                return new FillImmResponse(new NotFoundError(typeof(ImmunizationBLL), arg.ImmunizationId.Value));

            EncounterPreconditionsResult prereqs = preconditionChecker.CheckEncounter(imm.EncounterId.Value, currentUser.DravivelUserId.Value);
            if (!prereqs.Success)
                return new FillImmResponse { Error = prereqs.ResponseError };

            // Quantity is checked before any transaction is created, so a shortage returns a
            // validation error without touching PendingTransactions.
            FillHelperResult qr = fillHelper.CheckQuantityOnHand(imm);
            if (!qr.Success)
                return new FillImmResponse(new ValidationErrors(qr.ErrorMessage));

            LITransactionBLL liTrans = liTransFactory.Create(arg.DispenseArg);
            liTrans.ImmunizationId = imm.ImmunizationId;
            imm.PendingTransactions.Add(liTrans);
            FillHelperResult r = fillHelper.Fill(imm);
            if (!r.Success)
                return new FillImmResponse(new ValidationErrors(r.ErrorMessage));

            return new FillImmResponse();
        }

        /// <summary>
        /// Records historical vaccines for a patient. Each vaccine entry can carry up to five
        /// dates, and each date with a value becomes one saved immunization.
        /// </summary>
        public QuickAddResponse QuickAdd(IVaccineQuickArg quickArg)
        {
            // The existence check comes before the access check, so a missing patient gives
            // NotFound whatever the caller's access.
            if (finder.SafeLoad<PatientBLL>(quickArg.PatientId.Value) == null)
            {
                return new QuickAddResponse(new NotFoundError(typeof(PatientBLL), quickArg.PatientId.Value));
            }
            if (!restrictedAccessCache.CurrentUserCanAccess2(quickArg.PatientId))
            {
                return new QuickAddResponse(new ForbiddenError("You do not have access to this patient."));
            }

            List<ImmunizationBLL> immList = new List<ImmunizationBLL>();

            using (TransBLL trans = transFactory.CreateTrans())
            {
                var patId = quickArg.PatientId.Value;
                // Entries with neither a standard nor a custom vaccine type are skipped.
                var vaccines = quickArg.GetVaccines().Where(s => s.CustomVaccineTypeId != null || s.ImmVaccineType != null);

                foreach (var item in vaccines)
                {
                    var immVaccineType = item.ImmVaccineType;
                    var customVaccineTypeId = item.CustomVaccineTypeId;

                    QuickAddResponse response;

                    // date1
                    if (CheckForError(SaveVaccine(trans, patId, immVaccineType, customVaccineTypeId, item.VaccineDate1), immList, out response))
                    {
                        // The first validation failure returns before Commit, so nothing saved
                        // earlier in this transaction is committed.
                        return response;
                    }

                    if (CheckForError(SaveVaccine(trans, patId, immVaccineType, customVaccineTypeId, item.VaccineDate2), immList, out response))
                    {
                        return response;
                    }

                    if (CheckForError(SaveVaccine(trans, patId, immVaccineType, customVaccineTypeId, item.VaccineDate3), immList, out response))
                    {
                        return response;
                    }

                    if (CheckForError(SaveVaccine(trans, patId, immVaccineType, customVaccineTypeId, item.VaccineDate4), immList, out response))
                    {
                        return response;
                    }

                    if (CheckForError(SaveVaccine(trans, patId, immVaccineType, customVaccineTypeId, item.VaccineDate5), immList, out response))
                    {
                        return response;
                    }
                }

                // Reached only when every date of every entry has saved.
                trans.Commit();
            }

            // The list holds the saved immunizations in the order they were created.
            return new QuickAddResponse(immList);
        }

        /// <summary>
        /// Creates an off-site immunization when ImmunizationId is null and otherwise updates an
        /// existing one. The common fields are then set, the record is validated, saved and
        /// committed in its own transaction.
        /// </summary>
        public VaccinationResponse AddUpdateOffSiteImm(AddUpdateOffSiteImmArg arg)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(arg.PatientId))
            {
                return new VaccinationResponse(new ForbiddenError("You do not have access to this patient."));
            }

            using (TransBLL trans = transFactory.CreateTrans())
            {
                ImmunizationBLL offSiteImm;

                if (arg.ImmunizationId == null)
                {
                    // A new off-site record requires Date to have a value.
                    offSiteImm = immFactory.Create(arg.VaccineType, arg.CustomVaccineTypeId, arg.PatientId, arg.Date.Value);
                }
                else
                {
                    // Locks the record and rejects it if its row version differs from the one in
                    // the request.
                    LockHelperResult<ImmunizationBLL> r = lockHelper.LockLoadAndVersionCheck<ImmunizationBLL>(arg.ImmunizationId.Value, arg.RowVersion);
                    if (r.HasError)
                        return new VaccinationResponse(r.Error);

                    offSiteImm = r.Entity;
                    // Registers the locked entity with the transaction.
                    trans.LockedObjects.Add(offSiteImm);

                    // An immunization belonging to another patient is reported as not found rather
                    // than forbidden.
                    if (offSiteImm.PatientId != arg.PatientId)
                        return new VaccinationResponse(new NotFoundError(typeof(ImmunizationBLL), arg.ImmunizationId.Value));

                    offSiteImm.VaccineType = arg.VaccineType;
                    offSiteImm.CustomVaccineTypeId = arg.CustomVaccineTypeId;
                    offSiteImm.ImmunizationDate = arg.Date;
                }

                offSiteImm.IncludeInComplianceCheck = arg.IncludeInComplianceCheck;
                offSiteImm.Verified = arg.Verified;
                offSiteImm.DoseNumber = arg.DoseNumber;
                offSiteImm.SeriesComplete = arg.SeriesComplete;
                offSiteImm.Note = arg.Note;

                // A failed validation returns before Save and Commit.
                if (!offSiteImm.Validate())
                    return new VaccinationResponse(new ValidationErrors(offSiteImm));

                offSiteImm.Save(trans);
                trans.Commit();

                return new VaccinationResponse(offSiteImm);
            }
        }

        /// <summary>
        /// Builds and saves one vaccine record inside the caller's transaction without committing
        /// it. A null date means there is nothing to save and counts as success, with no vaccine. A
        /// validation failure returns the unsaved record with false so its errors can be reported.
        /// </summary>
        public (ImmunizationBLL vaccine, bool success) SaveVaccine(TransBLL trans, int patientId, ImmVaccineType? immVaccineType, int? customVaccineTypeId, DateTime? date)
        {
            if (date is null)
                return (null, true);

            ImmunizationBLL imm = immFactory.Create(immVaccineType, customVaccineTypeId, patientId, date.Value);
            if (!imm.Validate())
            {
                return (imm, false);
            }

            imm.Save(trans);

            return (imm, true);
        }

        /// <summary>
        /// Returns true when the caller must stop and return saveQuickAdd. A success with a record
        /// adds it to immList. A success without one, from a null date, changes nothing.
        /// </summary>
        private static bool CheckForError((ImmunizationBLL vaccine, bool success) r, List<ImmunizationBLL> immList, out QuickAddResponse saveQuickAdd)
        {
            saveQuickAdd = null;

            if (r.success)
            {
                if (r.vaccine != null)
                    immList.Add(r.vaccine);

                return false;
            }

            saveQuickAdd = new QuickAddResponse(new ValidationErrors(r.vaccine));
            return true;
        }
    }
}
