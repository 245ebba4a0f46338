/*
 * Describes how one kit item is drawn from lots; each allocation pairs a lot id with a quantity.
 * The list is created in the constructor and can only be filled, never replaced.
 */
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Inventory
{
	public class KitItemAllocateArg
	{
		public KitItemAllocateArg()
		{
			Allocations = new List<LITransAllocateArg>();
		}
		public int KitItemId { get; set; }

		public List<LITransAllocateArg> Allocations { get; private set; }

		public class LITransAllocateArg
		{
			public LITransAllocateArg()
			{
			}
			/// <summary>
			/// Defaults the quantity to one unit.
			/// </summary>
			public LITransAllocateArg(int lILotId)
			{
				Quantity = 1m;
				LILotId = lILotId;
			}
			public LITransAllocateArg(int lILotId, decimal qty)
			{
				LILotId = lILotId;
				Quantity = qty;
			}
			public int LILotId { get; set; }
			public decimal Quantity { get; set; }
		}
	}
}
