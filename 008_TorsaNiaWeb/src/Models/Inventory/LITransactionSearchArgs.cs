/*
 * Non-paged argument naming one lot; LILotId is 0 when unset.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LITransactionSearchArgs
    {
        [PropertyDescription(Label = "LI Lot Id")]
        public int LILotId { get; set; }
    }
}
