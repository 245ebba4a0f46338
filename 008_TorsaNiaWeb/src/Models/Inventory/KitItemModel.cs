/*
 * Edit model for a kit item that leaves construction to its base class and copies its editable
 * values back onto a KitItemBLL.
 */
using SelveMex.Common.BLL.Inventory;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitItemModel : KitItemModelBase
    {
        public KitItemModel() : base()
        {

        }

        public KitItemModel(KitItemBLL entity) : base(entity)
        {
        }

        /// <summary>
        /// Copies seven values onto the entity; any entity value not assigned here keeps what it
        /// already held.
        /// </summary>
        protected override void InternalMapToEntity(KitItemBLL entity)
        {
            entity.KitId = KitId;
            entity.ClinicalCodeId = ClinicalCodeId;
            entity.Sig = Sig;
            entity.Quantity = Quantity;
            entity.DaysSupply = DaysSupply;
            entity.Discontinued = Discontinued;
            entity.DiscontinuedReason = DiscontinuedReason;
        }
    }
}
