/*
 * Carries one formulary item's description, code, unit cost and message to the client, either
 * empty for binding or filled from a FormularyItem, with a display label on each property.
 */
using SelveMex.Common.BLL.Inventory.Import;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Util;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class FormularyItemModel : ModelBase
    {
        public FormularyItemModel() { }
        /// <summary>
        /// Copies the four values straight across; a null formularyItem throws
        /// NullReferenceException before any property is set.
        /// </summary>
        public FormularyItemModel(FormularyItem formularyItem)
        {
            Description = formularyItem.Description;
            Code = formularyItem.Code;
            Cost = formularyItem.Cost;
            Message = formularyItem.Message;
        }

        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }

        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }

        [PropertyDescription(Label = "Unit Cost")]
        public decimal Cost { get; set; }

        [PropertyDescription(Label = "Message")]
        public string Message { get; set; }
    }
}
