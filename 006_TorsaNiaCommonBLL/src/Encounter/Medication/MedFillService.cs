/*
 * Creates, edits and returns medication fills to stock, and reports every outcome as a
 * MedFillResponse that carries either the fill or an error: not found, forbidden, validation or
 * edit conflict. Adding and updating follow the same order. They load the entity with SafeLoad,
 * check encounter access and validate. They then take the lock with LockAndReport and open a
 * transaction that lists the locked object. Next they refresh, change, save and commit, and only
 * then call AcceptChanges. The public helpers return false and set their out response to the error
 * the caller should return. Returning to stock takes no explicit lock and catches LockException
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedFillService : IMedFillService
    {
        private readonly MedFillCreator medFillCreator;
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;
        /// <summary>
        /// Injected through [CurrentUser]. DoAccessCheck uses its DravivelUserId, and its UserName
        /// is recorded as the dispenser when a dispense date is set.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IAccessCheck accessCheck;
        private readonly InventoryTransactionHelper inventoryTransactionHelper;

        public MedFillService(MedFillCreator medFillCreator, IEntityFinder finder, ITransFactory transFactory,
            [CurrentUser] DravivelUserBLL currentUser, IAccessCheck accessCheck,
            InventoryTransactionHelper inventoryTransactionHelper)
        {
            this.medFillCreator = medFillCreator;
            this.finder = finder;
            this.transFactory = transFactory;
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
            this.inventoryTransactionHelper = inventoryTransactionHelper;
        }

        /// <summary>
        /// Only checks that the medication exists before building a fill from it; nothing here
        /// checks access, locks or saves.
        /// </summary>
        public MedFillResponse NewFromMed(int medicationId)
        {
            var medication = finder.SafeLoad<MedicationBLL>(medicationId);
            if (medication == null)
            {
                return new MedFillResponse(new NotFoundError(typeof(MedicationBLL), medicationId));
            }
            var fill = medFillCreator.CreateFill(medication);
            return new MedFillResponse(fill);
        }

        public MedFillResponse AddMedFill(AddMedFillArg arg)
        {
            // MedicationId is read with .Value before arg.Validate runs inside ValidateForAdd, so
            // callers must supply it or an InvalidOperationException is thrown.
            var medication = finder.SafeLoad<MedicationBLL>(arg.MedicationId.Value);
            if (medication == null)
            {
                return new MedFillResponse(new NotFoundError(typeof(MedicationBLL), arg.MedicationId.Value));
            }

            MedFillResponse medFillResponse;
            // Access is checked before the arg is validated, so a caller without encounter access
            // gets ForbiddenError even if the arg is invalid.
            if (!DoAccessCheck(medication, out medFillResponse))
            {
                return medFillResponse;
            }

            MedFillResponse response;
            if (!ValidateForAdd(arg, medication, out response))
            {
                return response;
            }

            // Acquire lock and trans
            LockResult lockResult = medication.LockAndReport();
            // If another user holds the lock, an EditConflictLock response is returned before any
            // transaction is opened.
            if (!lockResult.AcquiredLock)
            {
                return new MedFillResponse(new EditConflictLock(medication, lockResult));
            }

            using (TransBLL trans = transFactory.CreateTrans())
            {
                trans.LockedObjects.Add(medication);

                // Ensure latest state before editing.
                medication.Refresh(false);

                // Runs after Refresh, so the stock comparison uses the medication's stored
                // Quantity. On failure the method returns without committing, and nothing has been
                // added to the medication yet.
                if (!CheckQuantityOnHand(medication, out medFillResponse))
                {
                    return medFillResponse;
                }

                // Create the med fill
                medication.SaveContext = AppliedCodeSaveContext.MedFill;
                // Built from the refreshed medication plus the arg's values. The fill joins the
                // medication's fill collection only inside the try block below.
                var medFill = medFillCreator.CreateFill(medication, arg);

                try
                {
                    // The fill is persisted through the medication's Save in the same transaction
                    // as the inventory postings, so both commit together or not at all.
                    medication.AllMedicationFills.Add(medFill);
                    medication.Save(trans);

                    // Update inventory
                    if (medication.IncludedInLocalInventory.GetValueOrDefault())
                    {
                        // Only medications flagged IncludedInLocalInventory post the fill's
                        // pending transactions; a null flag counts as false.
                        inventoryTransactionHelper.ProcessLocalInventoryTransactions(trans, medFill.PendingTransactions);
                    }

                    trans.Commit();
                    // AcceptChanges follows a successful commit only; if an exception is thrown
                    // earlier, the fill's changes stay unaccepted.
                    medFill.AcceptChanges();

                    return new MedFillResponse(medFill);
                }
                catch (InventoryException e)
                {
                    // Inventory and fill failures become validation errors carrying the
                    // exception's message, and the transaction is left uncommitted. Any other
                    // exception propagates.
                    return new MedFillResponse(new ValidationErrors(e.Message));
                }
                catch (MedicationFillException e)
                {
                    return new MedFillResponse(new ValidationErrors(e.Message));
                }
            }
        }

        /// <summary>
        /// Unlike AddMedFill, this validates the arg first and only then reads
        /// MedicationFillId.Value. Access is checked against the encounter of the fill's parent
        /// medication.
        /// </summary>
        public MedFillResponse UpdateMedFill(UpdateMedFillArg arg)
        {
            if (!arg.Validate())
            {
                return new MedFillResponse(new ValidationErrors(arg));
            }

            var medFill = finder.SafeLoad<MedicationFillBLL>(arg.MedicationFillId.Value);
            if (medFill == null)
            {
                return new MedFillResponse(new NotFoundError(typeof(MedicationFillBLL), arg.MedicationFillId.Value));
            }

            MedFillResponse medFillResponse;
            if (!DoAccessCheck(medFill.Medication, out medFillResponse))
            {
                return medFillResponse;
            }

            // Acquire lock and trans
            LockResult lockResult = medFill.LockAndReport();
            if (!lockResult.AcquiredLock)
            {
                return new MedFillResponse(new EditConflictLock(medFill, lockResult));
            }

            using (TransBLL trans = transFactory.CreateTrans())
            {
                trans.LockedObjects.Add(medFill);

                // Ensure latest state before editing.
                medFill.Refresh(false);

                // Refresh comes first so the arg's values, its row version included, are applied
                // on top of the latest stored state.
                UpdateFillProperties(arg, medFill);

                medFill.Save(trans);
                trans.Commit();
                medFill.AcceptChanges();
                return new MedFillResponse(medFill);
            }
        }

        /// <summary>
        /// Copies the editable fields unconditionally. A null InternalNote clears the note, a null
        /// Billable becomes false, and ShowOnStatement is assigned as given.
        /// </summary>
        public void UpdateFillProperties(UpdateMedFillArg arg, MedicationFillBLL fill)
        {
            fill.SetRowVersion(arg.RowVersion);

            fill.InternalNote = arg.InternalNote;
            fill.Billable = arg.Billable.GetValueOrDefault();
            fill.ShowOnStatement = arg.ShowOnStatement;

            /***
             * There are 3 important dispensing attributes:
             *      MedicationFillBLL.DispenseDate
             *      MedicationFillBLL.DispensedBy
             *      MedicationFillBLL.FillStatus
             *      
             *  These attributes are set as follows:
             *      DispenseDate = set by the user
             *      DispensedBy  = set by the system as the *CURRENT USER* when DispenseDate is set.
             *      FillStatus   = set by the system to Complete when DispenseDate is set.
             *      
             *  Since DispenseDate and DispensedBy has to be set at the same time, MedicationFillBLL.MarkDispensed was written
             *      to ensure all 3 attributes are set.
             *      
             *  Please see the code and xml comments within the MarkDispensed and UnmarkDispensed methods.
            ***/

            if (fill.DispenseDate != arg.DispenseDate)
            {
                // The dispense fields change only when the dates differ. For example, if the
                // stored date equals the arg's date, DispensedBy is left as it is even when a
                // different user saves. A null date clears them, and a new date marks the fill
                // dispensed by the current user.
                if (!arg.DispenseDate.HasValue)
                {
                    // When there is no DispenseDate -> Clear the related attributes (DispensedBy and FillStatus)
                    fill.UnmarkDispensed();
                }
                else if (fill.DispenseDate != arg.DispenseDate)
                {
                    // When there is a DispenseDate -> Set the related attributes (DispensedBy and FillStatus)
                    fill.MarkDispensed(arg.DispenseDate.Value, currentUser.UserName);
                }
            }
        }

        /// <summary>
        /// Non-local medications always pass. Local ones load their inventory record by
        /// ClinicalCodeId with Load rather than SafeLoad. A Quantity of 10 against 8 unexpired
        /// units fails with both numbers in the message, while equal values pass.
        /// </summary>
        public bool CheckQuantityOnHand(MedicationBLL med, out MedFillResponse resp)
        {
            resp = null;
            if (med.MedicationType != MedicationType.Local)
            {
                return true;
            }

            var inventory = finder.Load<LocalInventoryMedCodeBLL>(med.ClinicalCodeId.Value);
            if (inventory.UnexpiredOnHand < med.Quantity)
            {
                string warning = string.Format("The quantity prescribed ({0}) exceeds the number of unexpired units on hand ({1}) for this medication.", med.Quantity, inventory.UnexpiredOnHand);
                resp = new MedFillResponse(new ValidationErrors(warning));
            }

            return resp == null;
        }

        public bool ValidateForAdd(AddMedFillArg arg, MedicationBLL med, out MedFillResponse resp)
        {
            resp = null;
            if (!arg.Validate())
            {
                resp = new MedFillResponse(new ValidationErrors(arg));
            }
            else
            {
                if (med.MedicationType == MedicationType.Local)
                {
                    if (arg.Transactions.Count == 0)
                    {
                        resp = new MedFillResponse(new ValidationErrors("At least one LotAllocation is required."));
                    }

                    // Both checks run and the later one overwrites resp. With no transactions and
                    // QuantityFilled 5, the sum is 0 and the quantity message is reported. With no
                    // transactions and QuantityFilled 0, the sum matches and the lot allocation
                    // message stands.
                    decimal tot = arg.Transactions.Sum(t => t.Quantity);
                    if (tot != arg.QuantityFilled)
                    {
                        resp = new MedFillResponse(new ValidationErrors("Quantity allocated does not equal quantity ordered."));
                    }
                }
            }

            return resp == null;
        }

        /// <summary>
        /// The order is access check, then return rules, then the change. Locking is left to
        /// med.ReturnToStock, and a LockException is reported as an EditConflictLock naming the
        /// locking user.
        /// </summary>
        public MedFillResponse ReturnToStock(int medFillId)
        {
            var medFill = finder.SafeLoad<MedicationFillBLL>(medFillId);
            if (medFill == null)
            {
                return new MedFillResponse(new NotFoundError(typeof(MedicationFillBLL), medFillId));
            }

            var med = medFill.Medication;

            MedFillResponse response;
            if (!DoAccessCheck(med, out response))
            {
                return response;
            }
            if (!ValidateForReturn(medFill, out response))
            {
                return response;
            }

            using (TransBLL trans = this.transFactory.CreateTrans())
            {
                try
                {
                    // SaveContext is set before ReturnToStock so that the medication's save inside
                    // it runs in the MedFill context, as in AddMedFill.
                    med.SaveContext = AppliedCodeSaveContext.MedFill;
                    med.ReturnToStock(trans, medFillId);
                    trans.Commit();
                }
                catch (LockException e)
                {
                    return new MedFillResponse(new EditConflictLock(med, e.LockingUser));
                }
            }

            // On success the response carries neither a fill nor an error.
            return new MedFillResponse(); ;
        }

        /// <summary>
        /// Asks IAccessCheck about the medication's encounter for the current user, passing two
        /// true flags whose meaning is defined there. Both EncounterId and DravivelUserId must have
        /// values. A denial yields a ForbiddenError with the medication id.
        /// </summary>
        public bool DoAccessCheck(MedicationBLL med, out MedFillResponse returnToStockResponse)
        {
            returnToStockResponse = null;
            if (!this.accessCheck.Encounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
            {
                returnToStockResponse = new MedFillResponse(new ForbiddenError(med, med.MedicationId.Value));
            }
            return returnToStockResponse == null;
        }

        /// <summary>
        /// All three checks run and the last failing one wins. For example, a billed fill on a
        /// discontinued medication reports only the discontinued message.
        /// </summary>
        public bool ValidateForReturn(MedicationFillBLL medFill, out MedFillResponse resp)
        {
            resp = null;
            if (medFill.BillStatus == BillStatus.Billed)
            {
                resp = new MedFillResponse(new ValidationErrors("This item has already been billed.  The Charge needs to be reversed prior to deleting."));
            }
            if (medFill.FillStatus == MedicationFillStatus.ReturnedToStock)
            {
                resp = new MedFillResponse(new ValidationErrors("This item has already been returned to stock."));
            }
            if (medFill.Medication.Status == MedicationStatus.Discontinued)
            {
                resp = new MedFillResponse(new ValidationErrors("This Medication has been discontinued."));
            }
            return resp == null;
        }

    }
}
