/*
 * Pairs an immunization id with an inventory dispense argument. It implements no validation
 * interface, and neither property is flagged Required.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Inventory;


namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public class FillImmunizationArg : BaseSimple
    {
        [PropertyDescription(Label = "Immunization Id")]
        public int? ImmunizationId { get; set; }

        [PropertyDescription(Label = "Dispense Arg")]
        public LITransDispenseArg DispenseArg { get; set; }
    }
}
