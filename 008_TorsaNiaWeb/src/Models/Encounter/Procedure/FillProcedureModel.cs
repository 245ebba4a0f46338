/*
 * Carries the lot allocations used to fill an existing procedure and turns them into dispense
 * transactions on a FillProcedureArg. InternalValidate must first confirm that at least one usable
 * allocation exists.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Procedure;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    public class FillProcedureModel : ModelBase
    {
        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? ProcedureId { get; set; }
        [PropertyDescription(Label = "LotAllocations")]
        [TypeScriptCodeGenReference("LotAllocationModel", "")]
        public List<LotAllocationModel> LotAllocations { get; set; } = new List<LotAllocationModel>();

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            // Lifted comparisons make a null LotId or QtyAllocated compare false, so such entries
            // never satisfy this check.
            if (!LotAllocations.Any(a => a.LotId > 0 && a.QtyAllocated > 0))
                this.ValidationErrors.Add(new BaseValidationError("Local Inventory must be allocated."));
            return this.ValidationErrors.Count == 0;
        }
        public FillProcedureArg ToArg()
        {
            FillProcedureArg res = new FillProcedureArg();
            res.ProcedureId = ProcedureId;
            // Applies the same filter as validation, so entries that fail it are dropped and
            // .Value cannot throw. For example, [{LotId 7, Qty 1}, {LotId 0, Qty 3}] gives one
            // transaction from lot 7.
            LotAllocations.Where(t => t.LotId > 0 && t.QtyAllocated > 0).ForEach(t => res.Transactions.Add(new LITransDispenseArg(t.LotId.Value, t.QtyAllocated.Value)));
            return res;
        }
    }
}
