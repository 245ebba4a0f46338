using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;

namespace TorsaNia.Common.BLL.Inventory
{
	/// <summary>
	/// Saves or adds a lot while holding a lock on its medication code.
	/// </summary>
	public class LotSaver
	{
		readonly ITransFactory transFactory;

		public LotSaver(ITransFactory transFactory)
		{
			this.transFactory = transFactory;
		}

		/// <summary>
		/// Saves the given lot or if new adds it to the local inventory med.  Locks the med for these modifications and then unlocks when it is done.
		/// </summary>
		/// <param name="lot">Lot to be saved or added</param>
		/// <param name="localInvMed">Local inventory code attached to the lot</param>
		public LotSaveResult SaveLot(LILotBLL lot, LocalInventoryMedCodeBLL localInvMed)
		{
			var lockResult = localInvMed.LockAndReport();

			var result = new LotSaveResult();

			//If we can't lock the code then don't even go for the lot or anything since we can't safely add or change anything without the lock.
			if (!lockResult.AcquiredLock)
			{
				result.ErrorMsg = string.Format("Medication Code currently in use by {0}.", lockResult.LockingUserName);
				result.Status = LotSaveResult.SaveStatus.LockError;
				return result;
			}

			try
			{
				// New lots go through the code's AddLot, and existing lots are saved directly.
				// Both happen in one committed transaction.
				using (var t = this.transFactory.CreateTrans())
				{
					if (lot.IsNew)
					{
						localInvMed.AddLot(t, lot);
					}
					else
					{
						lot.Save(t);
					}
					t.Commit();
				}
			}
			catch (InventoryException ie)
			{
				result.ErrorMsg = ie.Message;
				result.Status = LotSaveResult.SaveStatus.InventoryError;
			}
			catch (System.Data.DBConcurrencyException)
			{
				result.ErrorMsg = "Cannot save because either the Medication or the Lot was updated by another user.";
				result.Status = LotSaveResult.SaveStatus.ConcurrencyError;
			}

			finally
			{
				if (localInvMed.CurrentLock != null)
				{
					localInvMed.ReleaseLock();
				}

				if (lot.CurrentLock != null)
				{
					lot.ReleaseLock();
				}
			}

			return result;
		}
	}
}
