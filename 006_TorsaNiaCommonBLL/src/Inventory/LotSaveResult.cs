/*
 * Reports the outcome of saving a lot as a status and a message. OptimisticLockFailure is true
 * only for ConcurrencyError.
 */
using System;
using SelveMex.Common.BLL;

namespace TorsaNia.Common.BLL.Inventory
{
	public class LotSaveResult
	{
		public enum SaveStatus
		{
			/// <summary>
			/// Success is 0, so a new result whose Status is never set reads as Success.
			/// </summary>
			Success = 0,
			LockError,
			ConcurrencyError,
			InventoryError
		}

		public SaveStatus Status { get; set; }

		public string ErrorMsg { get; set; }
		
		public Boolean OptimisticLockFailure
		{
			get { return this.Status == SaveStatus.ConcurrencyError; }
		}
	}
}
