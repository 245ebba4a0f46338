/*
 * Turns a dispense argument into a ChargeInUnits lot transaction, storing the quantity negated;
 * for example, dispensing 3 records -3.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.BLL.Inventory
{
	public class LITransactionFactory : ILITransactionFactory
	{
		readonly IEntityFactory entityFactory;

		public LITransactionFactory(IEntityFactory entityFactory)
		{
			this.entityFactory = entityFactory;
		}

		public LITransactionBLL Create(LITransDispenseArg dispenseArg)
		{
			var litrans = entityFactory.Create<LITransactionBLL>();
			litrans.LiLotId = dispenseArg.LILotId;
			litrans.Quantity = -1 * dispenseArg.Quantity;
			litrans.TransactionType = LITransactionType.ChargeInUnits;
			// The Description is taken from the enum's description text, so it always matches
			// TransactionType.
			litrans.Description = LITransactionType.ChargeInUnits.GetEnumDescription();
			return litrans;
		}
	}
}
