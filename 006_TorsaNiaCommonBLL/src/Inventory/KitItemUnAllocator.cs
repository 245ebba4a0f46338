/*
 * Reverses a kit item's allocation. It loads the item, locks its kit, checks the item is filled,
 * marks every active fill as returned to stock, then posts a reverse of each inventory transaction
 * tied to those fills. An instance runs UnAllocate once and keeps the kit item and result in
 * fields. The public ReverseFills and ReverseAllocations read those fields, so they depend on
 * UnAllocate having loaded kitItem. A missing item, a failed lock and a failed check are returned
 * as messages on the result, as is an InventoryException. Status is set to Success only after the
 * reversals complete.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.Inventory
{
	public class KitItemUnAllocator
	{
		readonly IEntityFinder entityFinder;
		readonly IEntityFactory entityFactory;

		private bool alreadyCalled;
		private KitItemUnAllocateResult unAllocateResult;
		private KitItemBLL kitItem;

		public KitItemUnAllocator(IEntityFinder entityFinder, IEntityFactory entityFactory)
		{
			this.entityFinder = entityFinder;
			this.entityFactory = entityFactory;
		}

		public KitItemUnAllocateResult UnAllocate(TransBLL trans, int kitItemId)
		{
			this.unAllocateResult = new KitItemUnAllocateResult();

			if (this.alreadyCalled)
			{
				throw new DravivelException("Cannot call Allocate more than once.");
			}

			this.alreadyCalled = true;

			if (!this.GetLocks(trans, kitItemId))
			{
				return this.unAllocateResult;
			}

			if (!this.ValidateKitItem())
			{
				return this.unAllocateResult;
			}

			var ids = this.ReverseFills(trans);

			try
			{
				this.ReverseAllocations(trans, ids);
				this.unAllocateResult.Status = KitItemAllocationResults.Success;
			}
			catch (InventoryException inv)
			{
				unAllocateResult.AddError(inv.Message);
			}

			return this.unAllocateResult;
		}

		public List<int> ReverseFills(TransBLL trans)
		{
			// A fill counts as active unless ReturnedToStock is exactly true, so null counts as
			// active.
			var active = this.kitItem.AllKitItemFills.Where(k => k.ReturnedToStock != true).ToList();

			active.ForEach(f =>
			{
				f.ReturnedToStock = true;
				f.Save(trans);
			});

			// Returns only the fills changed here, e.g. fills with ReturnedToStock true, null and
			// false give back the ids of the last two.
			return active.Select(k => k.KitItemFillId.Value).ToList();
		}

		public void ReverseAllocations(TransBLL trans, List<int> fillIds)
		{
			// Finds every transaction whose KIT_ITEM_FILL_ID is in fillIds, with the ids boxed to
			// object for the Predicate.
			var transactions = this.entityFinder.Search<LITransactionBLL>("",
				new Predicate("KIT_ITEM_FILL_ID", fillIds.Cast<object>().ToArray()));

			var localInvMed = this.entityFinder.Load<LocalInventoryMedCodeBLL>(this.kitItem.ClinicalCodeId.Value);

			var inventory = new List<LITransactionBLL>();

			foreach (var item in transactions)
			{
				var reverse = item.GetReverseTransaction(this.entityFactory);
				// Appends the kit id to the description the reverse transaction already carries.
				reverse.Description += string.Format(" Kit Id: {0}", this.kitItem.KitId);

				inventory.Add(reverse);
			}

			var helper = InventoryTransactionHelper.Create();

			helper.ProcessTransactions(trans, new List<IInventoryCode> { localInvMed }, inventory);
		}

		private bool ValidateKitItem()
		{
			if (!this.kitItem.IsFilled)
			{
				this.unAllocateResult.AddError("Item already not filled.");
				return false;
			}

			return true;
		}

		private bool GetLocks(TransBLL trans, int kitItemId)
		{
			this.kitItem = this.entityFinder.SafeLoad<KitItemBLL>(kitItemId);

			if (this.kitItem == null)
			{
				this.unAllocateResult.AddError("Kit item no longer found.");
				return false;
			}

			// Set before locking, unlike in the allocater, so the result carries the item even
			// when the lock fails.
			this.unAllocateResult.KitItem = kitItem;

			var kit = this.entityFinder.Load<KitBLL>(this.kitItem.KitId.Value);
			var lockObj = kit.LockAndReport();

			if (!lockObj.AcquiredLock)
			{
				this.unAllocateResult.AddError(string.Format("Kit currently being edited by {0}", lockObj.LockingUserName));
				return false;
			}

			trans.LockedObjects.Add(kit);

			this.kitItem.Refresh(false);

			return true;
		}
	}
}
