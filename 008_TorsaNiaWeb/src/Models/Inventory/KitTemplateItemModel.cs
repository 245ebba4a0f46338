/*
 * Edit model for a kit-template item whose construction is left to its base class.
 */
using SelveMex.Common.BLL.Inventory;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitTemplateItemModel : KitTemplateItemModelBase
    {
        public KitTemplateItemModel() : base()
        {
        }

        public KitTemplateItemModel(KitTemplateItemBLL entity) : base(entity)
        {
        }

        /// <summary>
        /// Copies five editable values onto the KitTemplateItemBLL; entity values not assigned here
        /// keep what they already held.
        /// </summary>
        protected override void InternalMapToEntity(KitTemplateItemBLL entity)
        {
            entity.ClinicalCodeId = ClinicalCodeId;
            entity.KitTemplateId = KitTemplateId;
            entity.Quantity = Quantity;
            entity.DaysSupply = DaysSupply;
            entity.Sig = Sig;
        }
    }
}
