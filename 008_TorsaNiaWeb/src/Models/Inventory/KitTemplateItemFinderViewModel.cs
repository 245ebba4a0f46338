/*
 * Read model for one kit-template item finder row. The row constructor copies eight values into
 * settable properties: the ids, quantity, days supply, instructions, and the clinical code's
 * description and code. The numeric values are nullable, so a model built with the parameterless
 * constructor reports null for each rather than zero. No value is derived or checked here.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{

    [TypeScriptCodeGen]
    public class KitTemplateItemFinderViewModel
    {
        public KitTemplateItemFinderViewModel() : base()
        {
        }

        /// <summary>
        /// Reads k's members directly, so k must not be null.
        /// </summary>
        public KitTemplateItemFinderViewModel(KitTemplateItemFinderView k)
        {
            KitTemplateItemId = k.KitTemplateItemId;
            KitTemplateId = k.KitTemplateId;
            ClinicalCodeId = k.ClinicalCodeId;
            Sig = k.Sig;
            Quantity = k.Quantity;
            DaysSupply = k.DaysSupply;
            Description = k.Description;
            Code = k.Code;
        }

        [PropertyDescription(typeof(KitTemplateItemBLL), "KitTemplateItemId")]
        public int? KitTemplateItemId { get; set; }

        [PropertyDescription(typeof(KitTemplateItemBLL), "KitTemplateId")]
        public int? KitTemplateId { get; set; }

        [PropertyDescription(typeof(KitTemplateItemBLL), "ClinicalCodeId")]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(typeof(KitTemplateItemBLL), "Sig")]
        public string Sig { get; set; }

        [PropertyDescription(typeof(KitTemplateItemBLL), "Quantity")]
        public decimal? Quantity { get; set; }

        [PropertyDescription(typeof(KitTemplateItemBLL), "DaysSupply")]
        public int? DaysSupply { get; set; }

        [PropertyDescription(typeof(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL), "Description")]
        public string Description { get; set; }

        [PropertyDescription(typeof(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL), "Code")]
        public string Code { get; set; }
    }
}
