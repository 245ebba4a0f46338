using SelveMex.Common.BLL.Inventory;

namespace TorsaNia.Common.BLL.Inventory
{
	/// <summary>
	/// Describes one dispensation from a lot. The parameterless constructor exists for mapping.
	/// </summary>
	public class LITransDispenseArg
	{
		/// <summary>
		/// Default constructor for mapping
		/// </summary>
		public LITransDispenseArg()
		{
		}

		/// <summary>
		/// Constructs a Dispensation of one unit from the given lot
		/// </summary>
		public LITransDispenseArg(int lILotId)
		{
			// A dispensation defaults to one unit.
			this.Quantity = decimal.One;
			this.LILotId = lILotId;
		}

		/// <summary>
		/// ctor for ability to quickly define a lot and add it to the list via list initializers.
		/// </summary>
		public LITransDispenseArg(int lILotId, decimal qty)
		{
			this.LILotId = lILotId;
			// Quantity is positive here. Callers negate it when building dispensing transactions.
			this.Quantity = qty;
		}

		/// <summary>
		/// The id of the Lot to dispense
		/// </summary>
		public int LILotId { get; set; }

		/// <summary>
		/// Quantity to dispense out of the lot.
		/// </summary>
		public decimal Quantity { get; set; }
	}
}
