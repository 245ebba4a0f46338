/*
 * Adds, updates, deletes and fills procedures on encounters, including procedures whose code draws
 * on local inventory lots. Adds, note-linked updates and deletes share one pattern: validate the
 * argument, run the encounter precondition checker, edit the encounter's procedures, and pass the
 * encounter and note to the base Save, releasing the note lock in finally. A procedure-only update
 * instead locks and loads the procedure through the lock helper and saves it alone. For inventory
 * codes, the requested units must equal the sum of valid lot allocations unless allocation is
 * deferred with AllocateLater. Fill attaches dispense transactions to a saved procedure and hands
 * it to the fill helper.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Prefs.Enums;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Common.BLL.Util.Locking;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Encounter.Procedure
{
    public class ProcedureService : EncounterCodeServiceBase, IProcedureService
    {
        private readonly EncounterPreconditionChecker preconditionChecker;
        private readonly IPrefMgr prefMgr;
        private readonly ILITransactionFactory liTransFactory;
        private readonly FillHelper fillHelper;
        /// <summary>
        /// Used only by UpdateProcedureOnly, which locks the procedure itself rather than the
        /// encounter note.
        /// </summary>
        private readonly ILockHelper lockHelper;

        public ProcedureService(
            IEntityFactory entityFactory,
            IEntityFinder finder,
            ITransFactory transFactory,
            ChartNoteUpdater chartNoteUpdater,
            EncounterPreconditionChecker preconditionChecker,
            IPrefMgr prefMgr,
            ILITransactionFactory liTransFactory,
            FillHelper fillHelper,
            ILockHelper lockHelper
        ) : base(transFactory, chartNoteUpdater, entityFactory, finder)
        {
            this.preconditionChecker = preconditionChecker;
            this.prefMgr = prefMgr;
            this.liTransFactory = liTransFactory;
            this.fillHelper = fillHelper;
            this.lockHelper = lockHelper;
        }

        public EncounterResponse AddProcedure(AddProcedureArg arg, DravivelUserBLL currentUser, ProcedureCodeBLL code)
        {
            // Argument and preference checks run before the precondition check, so a rejected
            // argument never reaches it.
            EncounterResponse resp = ValidateForAdd(arg);
            if (resp != null)
            {
                return resp;
            }

            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value,
                true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse
                {
                    Error = checkResult.ResponseError,
                };
            }
            EncounterNoteBLL encNote = checkResult.EncounterNote;
            EncounterBLL enc = checkResult.Encounter;

            try
            {
                // This must run before enc.AddProcedure. Once the procedure is added, the
                // duplicate-code test inside would match it, and a rejected code would already
                // have changed the encounter.
                if (!ValidateForLocalInventory(code, enc, arg, out EncounterResponse encResp))
                {
                    return encResp;
                }

                ProcedureBLL proc = enc.AddProcedure(code, currentUser);

                // SetProcedureProperties sets the row version from the argument. Copying the new
                // procedure's version here keeps the caller's value from replacing it.
                arg.RowVersion = proc.RowVersion;
                // For non-inventory codes, the units chosen by AddProcedure replace the caller's
                // value, so SetProcedureProperties assigns them back unchanged. Inventory codes
                // keep the caller's units, which were already checked against the allocations.
                if (!code.IncludeInLocalInventory.GetValueOrDefault())
                {
                    arg.Units = proc.Units;
                }

                SetProcedureProperties(arg, proc);
                SetupTransactions(arg, proc);

                // Example: an inventory procedure with AllocateLater false yields true and local
                // inventory is saved. With AllocateLater true, or for a non-inventory code, it
                // yields false.
                bool addToLocalInventory = proc.IncludedInLocalInventory.GetValueOrDefault() && !arg.AllocateLater;

                return Save(enc, encNote, saveLocalInventory: addToLocalInventory);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Returns true with encResp null for non-inventory codes. For inventory codes it rejects a
        /// second procedure with the same clinical code on the encounter, because quantity can't be
        /// edited in place. Unless allocation is deferred, it also requires the allocations to sum
        /// to Units, with null Units counted as 0.
        /// </summary>
        public bool ValidateForLocalInventory(ProcedureCodeBLL code, EncounterBLL enc, AddProcedureArg arg, out EncounterResponse encResp)
        {
            encResp = null;
            if (!code.IncludeInLocalInventory.GetValueOrDefault())
            {
                return true;
            }

            if (enc.AllProcedures.Any(p => p.ClinicalCodeId == code.ClinicalCodeId))
            {
                encResp = new EncounterResponse(new ValidationErrors("In order to change the quantity of a procedure that uses local inventory, you must delete and re-add the code."));
                return false;
            }

            if (!arg.AllocateLater)
            {
                if (!VerifyAllocations(arg.Transactions, arg.Units.GetValueOrDefault()))
                {
                    encResp = new EncounterResponse(new ValidationErrors("Quantity allocated does not equal quantity ordered."));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only lines with a positive lot id and a positive quantity count toward the sum. Example:
        /// qty 5 with lines (lot 3, qty 2), (lot 4, qty 3) and (lot 0, qty 4) sums to 5 and passes,
        /// because the lot-0 line is ignored. qty 0 with no lines also passes.
        /// </summary>
        public bool VerifyAllocations(IList<LITransDispenseArg> transactions, int qty)
        {
            return qty == transactions
                .Where(t => t.LILotId > 0 && t.Quantity > 0)
                .Sum(t => t.Quantity);
        }

        /// <summary>
        /// Returns null when the add may proceed, otherwise a response carrying the errors. The
        /// preference test comes first: AllocateLater is refused under the NoPopup setting before
        /// the argument's own validation runs.
        /// </summary>
        public EncounterResponse ValidateForAdd(AddProcedureArg arg)
        {
            if (prefMgr.Clinical.ProcLotAllocationPopup == LotAllocationShowPreference.NoPopup && arg.AllocateLater)
            {
                return new EncounterResponse(new ValidationErrors("'Allocate Later' Preference is not enabled."));
            }
            if (!arg.Validate())
            {
                return new EncounterResponse(new ValidationErrors(arg));
            }
            return null;
        }

        public EncounterResponse UpdateProcedure(UpdateProcedureArg arg, DravivelUserBLL currentUser)
        {
            if (!arg.Validate())
            {
                return new EncounterResponse(new ValidationErrors(arg));
            }

            // True edits through the encounter and its note. False or null locks and saves the
            // procedure alone. InternalValidate requires the note id and note row version only in
            // the true case.
            if (arg.UpdateEncounterNote.GetValueOrDefault())
            {
                return UpdateWithEncounter(arg, currentUser);
            }
            else
            {
                return UpdateProcedureOnly(arg, currentUser);
            }
        }

        public EncounterResponse UpdateProcedureOnly(UpdateProcedureArg updateProcArg, DravivelUserBLL currentUser)
        {
            // The procedure is locked before the encounter is checked. The check then uses the
            // procedure's EncounterId, because this argument may carry no note id.
            LockHelperResult<ProcedureBLL> lockHelperResult = lockHelper.LockAndLoad<ProcedureBLL>(updateProcArg.ProcedureId.Value);
            if (lockHelperResult.HasError)
            {
                return new EncounterResponse(lockHelperResult.Error);
            }

            try
            {
                ProcedureBLL proc = lockHelperResult.Entity;

                EncounterPreconditionsResult preconditionsResult = preconditionChecker.CheckEncounter(proc.EncounterId.Value, currentUser.DravivelUserId.Value);
                if (!preconditionsResult.Success)
                {
                    return new EncounterResponse { Error = preconditionsResult.ResponseError };
                }

                SetProcedureProperties(updateProcArg, proc);

                proc.SaveContext = SelveMex.Common.BLL.Encounter.AppliedCodeSaveContext.EditCode;
                // Save errors are gathered by ResponseErrorHelper and passed, with the checked
                // encounter, to GetResponse to build the reply.
                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() => proc.Save(), proc);
                return GetResponse(error, preconditionsResult.Encounter);
            }
            finally
            {
                // Releases the procedure lock on every exit after a successful lock, including a
                // failed precondition check.
                lockHelperResult.Entity?.ReleaseLock();
            }
        }

        private EncounterResponse UpdateWithEncounter(UpdateProcedureArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg,
                                                                                 currentUser.DravivelUserId.Value,
                                                                                 true,
                                                                                 FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse
                {
                    Error = checkResult.ResponseError,
                };
            }

            EncounterNoteBLL encNote = checkResult.EncounterNote;
            EncounterBLL enc = checkResult.Encounter;

            try
            {
                // Unlike UpdateProcedureOnly, the procedure must belong to the checked encounter.
                // An id missing from AllProcedures gives a NotFoundError.
                ProcedureBLL proc = enc.AllProcedures.FirstOrDefault(p => p.ProcedureId == arg.ProcedureId);
                if (proc == null)
                {
                    return new EncounterResponse(new NotFoundError(
                        typeof(ProcedureBLL),
                        arg.ProcedureId.Value));
                }

                SetProcedureProperties(arg, proc);

                return Save(enc, encNote);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        public EncounterResponse DeleteProcedure(DeleteProcedureArg arg, DravivelUserBLL currentUser)
        {
            EncounterPreconditionsResult checkResult = preconditionChecker.Check(arg, currentUser.DravivelUserId.Value,
                true, FinalizeCheck.IfFinalizedCanAddend);
            if (!checkResult.Success)
            {
                return new EncounterResponse
                {
                    Error = checkResult.ResponseError,
                };
            }
            EncounterNoteBLL encNote = checkResult.EncounterNote;
            EncounterBLL enc = checkResult.Encounter;

            try
            {
                ProcedureBLL proc = enc.AllProcedures.FirstOrDefault(d => d.ProcedureId == arg.ProcedureId);
                if (proc == null)
                {
                    return new EncounterResponse(new NotFoundError(
                        typeof(ProcedureBLL),
                        arg.ProcedureId.Value));
                }
                // Removal goes through the encounter's RemoveProcedure rather than editing
                // AllProcedures directly, and it takes effect through the Save below.
                enc.RemoveProcedure(proc);

                return Save(enc, encNote);
            }
            finally
            {
                encNote?.ReleaseLock();
            }
        }

        /// <summary>
        /// Checks run in this order: the procedure exists, its encounter passes the precondition
        /// check, the fill helper accepts the quantity on hand, and the allocations sum to the
        /// procedure's Units. Transactions are created only after all four pass, and no note lock
        /// or procedure lock is taken here.
        /// </summary>
        public FillProcResponse Fill(FillProcedureArg arg, DravivelUserBLL currentUser)
        {
            ProcedureBLL proc = finder.SafeLoad<ProcedureBLL>(arg.ProcedureId.Value);
            if (proc == null)
            {
                return new FillProcResponse(new NotFoundError(typeof(ProcedureCodeBLL), arg.ProcedureId.Value));
            }

            EncounterPreconditionsResult preconditionsResult = preconditionChecker.CheckEncounter(proc.EncounterId.Value, currentUser.DravivelUserId.Value);
            if (!preconditionsResult.Success)
            {
                return new FillProcResponse { Error = preconditionsResult.ResponseError };
            }

            FillHelperResult fillHelperResult = fillHelper.CheckQuantityOnHand(proc);
            if (!fillHelperResult.Success)
            {
                return new FillProcResponse(new ValidationErrors(fillHelperResult.ErrorMessage));
            }

            if (!VerifyAllocations(arg.Transactions, proc.Units.GetValueOrDefault()))
            {
                return new FillProcResponse(new ValidationErrors("Quantity allocated does not equal quantity ordered."));
            }

            // Every line is queued and linked to the procedure by id, including lines that
            // VerifyAllocations skipped because their lot id or quantity was not positive.
            foreach (LITransDispenseArg dispArg in arg.Transactions)
            {
                LITransactionBLL t = liTransFactory.Create(dispArg);
                t.ProcedureId = proc.ProcedureId;
                proc.PendingTransactions.Add(t);
            }

            FillHelperResult resp = fillHelper.Fill(proc);
            if (!resp.Success)
            {
                return new FillProcResponse(new ValidationErrors(resp.ErrorMessage));
            }

            // An empty FillProcResponse, with no error set, signals success.
            return new FillProcResponse();
        }

        /// <summary>
        /// Shared by the add path and both update paths. The row version is set from the argument
        /// in every call, which is why AddProcedure copies the new procedure's version into the
        /// argument first.
        /// </summary>
        public void SetProcedureProperties(IProcedureArg addUpdateArg, ProcedureBLL proc)
        {
            proc.SetRowVersion(addUpdateArg.RowVersion);

            // Units change for a new procedure or any non-inventory procedure. A saved inventory
            // procedure keeps its units, in line with the delete-and-re-add rule for changing its
            // quantity.
            if (proc.IsNew || !proc.IncludedInLocalInventory.GetValueOrDefault())
            {
                proc.Units = addUpdateArg.Units;
            }

            // Billing, display and modifier fields are applied on every update. On an add they are
            // applied only for inventory procedures; a non-inventory add keeps the procedure's
            // existing values for these fields.
            if (addUpdateArg is UpdateProcedureArg || proc.IncludedInLocalInventory.GetValueOrDefault())
            {
                proc.BillStatus = addUpdateArg.BillStatus;
                proc.ShowOnStatement = addUpdateArg.ShowOnStatement;
                proc.Restricted = addUpdateArg.Restricted;
                proc.NdcCode = addUpdateArg.NdcCode;
                proc.WhiteboardStatus = addUpdateArg.WhiteboardStatus;
                proc.Note = addUpdateArg.Note;

                HandleModifiers(proc.AllProcedureModifiers, addUpdateArg.Modifiers);
            }

            // The action guid comes from the argument only on an add, and only when the procedure
            // has none yet.
            if (addUpdateArg is AddProcedureArg arg && string.IsNullOrEmpty(proc.ActionGuid))
            {
                proc.ActionGuid = arg.ActionGuid;
            }
        }

        public void SetupTransactions(AddProcedureArg addProcedureArg, ProcedureBLL proc)
        {
            // Queues transactions only for a new inventory procedure whose allocation isn't
            // deferred; in every other case it returns at once. The inventory and AllocateLater
            // part of this test mirrors addToLocalInventory in AddProcedure.
            if (!proc.IsNew || !(proc.IncludedInLocalInventory.GetValueOrDefault() && !addProcedureArg.AllocateLater))
            {
                return;
            }

            foreach (LITransDispenseArg arg in addProcedureArg.Transactions)
            {
                proc.PendingTransactions.Add(liTransFactory.Create(arg));
            }
        }
    }

    /// <summary>
    /// Used by both update paths. The note id and note row version are marked optional in their
    /// attributes, but InternalValidate makes them required when UpdateEncounterNote is true.
    /// </summary>
    public class UpdateProcedureArg : SelveMex.Common.Shared.BaseSimple, IEncounterServiceArgs, IProcedureArg
    {
        protected override bool InternalValidate()
        {
            // The base result is discarded, but any errors it adds stay in ValidationErrors, so
            // the final count covers both sets of checks.
            base.InternalValidate();

            if (UpdateEncounterNote.GetValueOrDefault())
            {
                if (!EncounterNoteId.HasValue)
                {
                    ValidationErrors.Add(new SelveMex.Common.Shared.Validation.RequiredPropertyError(GetType(), "EncounterNoteId"));
                }
            }

            // Example: with UpdateEncounterNote true, EncounterNoteId 12 and an empty row version,
            // exactly this one error is added and validation returns false.
            if (UpdateEncounterNote.GetValueOrDefault() && string.IsNullOrEmpty(EncounterNoteRowVersion))
            {
                ValidationErrors.Add(new SelveMex.Common.Shared.Validation.RequiredPropertyError(GetType(), "EncounterNoteRowVersion"));
            }

            return ValidationErrors.Count == 0;
        }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Encounter Note Id", Required = false)]
        public int? EncounterNoteId { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "ChartNote Row Version", Required = false)]
        public string EncounterNoteRowVersion { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? ProcedureId { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "RowVersion", Required = false)]
        public string RowVersion { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Units", Required = true)]
        public int? Units { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Billable", Required = true)]
        public BillStatus? BillStatus { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "ShowOnStatement", Required = true)]
        public bool? ShowOnStatement { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Restricted", Required = true)]
        public bool? Restricted { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "NDC Code", Required = false)]
        public string NdcCode { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Whiteboard Status", Required = false)]
        public WhiteboardStatus? WhiteboardStatus { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Note", Required = false)]
        public string Note { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }

        /// <summary>
        /// Defaults to an empty list, so SetProcedureProperties passes a list to HandleModifiers
        /// even when the caller sends no modifiers.
        /// </summary>
        public List<string> Modifiers { get; set; } = new List<string>();
    }
}
