/*
 * Edit model for a lot transaction that leaves construction to its base class.
 */
using SelveMex.Common.BLL.Inventory;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class LITransactionModel : LITransactionModelBase
    {

        public LITransactionModel() : base()
        {

        }

        public LITransactionModel(LITransactionBLL entity) : base(entity)
        {
        }

        /// <summary>
        /// Copies six values onto the LITransactionBLL: date, quantity, fill id, lot id,
        /// description and type. Other entity values stay as they were.
        /// </summary>
        protected override void InternalMapToEntity(LITransactionBLL entity)
        {
            entity.TransactionDate = TransactionDate;
            entity.Quantity = Quantity;
            entity.MedicationFillId = MedicationFillId;
            entity.LiLotId = LiLotId;
            entity.Description = Description;
            entity.TransactionType = TransactionType;
        }
    }
}
