/*
 * Input for adding a transaction to a lot. All three values are marked required, the description
 * is limited to 100 characters, and the nullable types let a missing value stay null.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LIAddTransactionModel : BaseSimple
    {
        [PropertyDescription(Label = "LILotId", Required = true)]
        public int? LILotId { get; set; }

        [PropertyDescription(Label = "Quantity", Required = true)]
        public decimal? Quantity { get; set; }

        [PropertyDescription(Label = "Description", Required = true, MaxLength = 100)]
        public string Description { get; set; }
    }
}
