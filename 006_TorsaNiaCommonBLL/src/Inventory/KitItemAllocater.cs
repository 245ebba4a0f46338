/*
 * Allocates stock to one kit item. It loads the item, locks its kit, checks the item is not
 * already filled, saves a new fill record, then posts one dispensing transaction per requested
 * allocation. An instance runs Allocate once and keeps that call's kit item and result in fields
 * that GetLocks, ValidateKitItem and BuildTransactions share. A missing item, a failed lock, a
 * failed check and an InventoryException from the helper are returned as messages on the result,
 * while a second call throws DravivelException.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.BLL.Inventory
{
	public class KitItemAllocater
	{
		readonly IEntityFinder entityFinder;
		readonly IEntityFactory entityFactory;
		readonly InventoryTransactionHelper inventoryTransactionHelper;

		private KitItemAllocateResult allocateResult;
		private KitItemBLL kitItem;

		/// <summary>
		/// Set by the first Allocate; later calls throw, since kitItem and allocateResult hold one
		/// call's state.
		/// </summary>
		private bool alreadyCalled = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public KitItemAllocater(IEntityFinder entityFinder, IEntityFactory entityFactory, InventoryTransactionHelper inventoryTransactionHelper)
		{
			this.entityFinder = entityFinder;
			this.entityFactory = entityFactory;
			this.inventoryTransactionHelper = inventoryTransactionHelper;
		}

		/// <exception cref="DravivelException"></exception>
		public KitItemAllocateResult Allocate(TransBLL trans, KitItemAllocateArg arg)
		{
			this.allocateResult = new KitItemAllocateResult();

			if (this.alreadyCalled)
			{
				throw new DravivelException("Cannot call Allocate more than once.");
			}

			this.alreadyCalled = true;

			if (!this.GetLocks(trans, arg))
			{
				return this.allocateResult;
			}

			if (!this.ValidateKitItem())
			{
				return this.allocateResult;
			}

			// The fill is saved first, and BuildTransactions then copies fill.KitItemFillId into
			// each transaction.
			var fill = this.entityFactory.Create<KitItemFillBLL>();

			fill.KitItemId = this.kitItem.KitItemId;
			fill.Save(trans);

			try
			{
				this.inventoryTransactionHelper.ProcessLocalInventoryTransactions(trans, this.BuildTransactions(fill, arg));
			}
			catch (InventoryException inv)
			{
				allocateResult.AddError(inv.Message);
			}

			return this.allocateResult;
		}

		private List<LITransactionBLL> BuildTransactions(KitItemFillBLL fill, KitItemAllocateArg arg)
		{
			var list = new List<LITransactionBLL>();
			foreach (var allocateArg in arg.Allocations)
			{
				var trans = this.entityFactory.Create<LITransactionBLL>();

				trans.LiLotId = allocateArg.LILotId;
				// Negated so that a dispense removes stock, e.g. an allocation of 2 becomes a
				// quantity of -2.
				trans.Quantity = decimal.MinusOne * allocateArg.Quantity;
				trans.TransactionType = LITransactionType.Dispensed;
				trans.Description = string.Format("{0} for Kit Id: {1}", EnumDescConverter.GetEnumDescription(LITransactionType.Dispensed), this.kitItem.KitId);
				trans.KitItemFillId = fill.KitItemFillId;

				list.Add(trans);
			}

			return list;
		}

		private bool GetLocks(TransBLL trans, KitItemAllocateArg arg)
		{
			this.kitItem = this.entityFinder.SafeLoad<KitItemBLL>(arg.KitItemId);

			if (this.kitItem == null)
			{
				this.allocateResult.AddError("Kit item no longer found.");
				return false;
			}

			// KitId.Value throws if the item has no kit id; the kit, not the item, is what gets
			// locked.
			var kit = this.entityFinder.Load<KitBLL>(this.kitItem.KitId.Value);
			var lockObj = kit.LockAndReport();

			if (!lockObj.AcquiredLock)
			{
				this.allocateResult.AddError(string.Format("Kit currently being edited by {0}", lockObj.LockingUserName));
				return false;
			}

			trans.LockedObjects.Add(kit);

			this.kitItem.Refresh(true);

			// Assigned only after the lock succeeds, so the result's KitItem stays null when
			// locking fails.
			this.allocateResult.KitItem = kitItem;
			return true;
		}

		private bool ValidateKitItem()
		{
			if (this.kitItem.IsFilled)
			{
				this.allocateResult.AddError("Kit Item is already filled");
				return false;
			}
			return true;
		}
	}
}
