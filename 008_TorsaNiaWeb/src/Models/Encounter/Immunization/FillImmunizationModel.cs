/*
 * Turns a request to fill an immunization into a FillImmunizationArg that carries one dispense
 * transaction. InternalValidate must pass before ToArg is called, because ToArg unwraps
 * LotAllocation.LotId and QtyAllocated with casts that throw on null.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Immunization;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System.Runtime.Remoting.Lifetime;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;

namespace TorsaNia.Web.Models.Encounter.Immunization
{
    [TypeScriptCodeGen]
    public class FillImmunizationModel : ModelBase
    {

        [PropertyDescription(Label = "Immunization Id", Required = true)]
        public int? ImmunizationId { get; set; }
        [PropertyDescription(Label = "Lot Allocation")]
        [TypeScriptCodeGenReference("LotAllocationModel", "")]
        public LotAllocationModel LotAllocation { get; set; } = new LotAllocationModel();

        /// <summary>
        /// Accepts only exactly one allocated unit from a named lot. The two checks are exclusive,
        /// so at most one of them adds an error. A null LotAllocation fails the first check,
        /// because null != 1 is true. The result counts every error in the list, including any that
        /// base.InternalValidate added.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();
            if (LotAllocation?.QtyAllocated != 1)
                this.ValidationErrors.Add(new PropertyValidationError("Quantity Allocated must equal 1.",nameof(LotAllocation.QtyAllocated)));
            else if (LotAllocation?.LotId == null)
                this.ValidationErrors.Add(new PropertyValidationError("Lot Id not specified.", nameof(LotAllocation.LotId)));
            return this.ValidationErrors.Count == 0;
        }
        public FillImmunizationArg ToArg()
        {
            FillImmunizationArg arg = new FillImmunizationArg() { ImmunizationId = ImmunizationId };
            arg.DispenseArg = new LITransDispenseArg((int)LotAllocation.LotId,(decimal)LotAllocation.QtyAllocated);
            return arg;
        }

    }
}
