/*
 * Collects the messages from undoing a kit item allocation, and AddError sets Status to Error each
 * time it records one.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Inventory;

namespace TorsaNia.Common.BLL.Inventory
{
	public class KitItemUnAllocateResult
	{
		public void AddError(string msg)
		{
			errors.Add(msg);
			this.Status = KitItemAllocationResults.Error;
		}

		private readonly List<string> errors = new List<string>();
		public KitItemAllocationResults Status { get; set; }
		/// <summary>
		/// Returns the private list itself as IEnumerable, so callers see any later additions.
		/// </summary>
		public IEnumerable<string> Errors { get { return errors; } }
		public KitItemBLL KitItem { get; set; }
	}
}
