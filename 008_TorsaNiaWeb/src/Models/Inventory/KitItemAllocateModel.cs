/*
 * Receives a kit item id and per-lot quantities from the client and turns them into a
 * KitItemAllocateArg, adding one allocation for each lot whose quantity is set and nonzero.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using TorsaNia.Common.BLL.Inventory;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitItemAllocateModel : ModelBase
    {
        public KitItemAllocateModel()
        {
            LotAllocations = new List<LotAllocationModel>();
        }

        public KitItemAllocateArg CreateAllocationArg()
        {
            // KitItemId.Value throws InvalidOperationException when the id is null.
            KitItemAllocateArg arg = new KitItemAllocateArg { KitItemId = KitItemId.Value };
            // Lots with a null or zero quantity are skipped, and each row that is kept needs a
            // LotId. Example: quantities null, 0 and 5 produce a single allocation of 5.
            foreach (var match in LotAllocations.Where(a => a.QtyAllocated != null && a.QtyAllocated != 0))
            {
                var litransArg = new KitItemAllocateArg.LITransAllocateArg();
                litransArg.Quantity = match.QtyAllocated.Value;
                litransArg.LILotId = match.LotId.Value;
                arg.Allocations.Add(litransArg);
            }
            return arg;
        }

        [PropertyDescription(Label = "KitItemId", Required = true)]
        public int? KitItemId { get; set; }

        public List<LotAllocationModel> LotAllocations { get; set; }
    }
}
