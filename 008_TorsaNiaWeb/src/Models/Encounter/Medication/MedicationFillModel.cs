/*
 * Exposes MedicationFillModelBase in this namespace. One constructor leaves the model empty, and
 * the other hands a MedicationFillBLL to the base constructor.
 */
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class MedicationFillModel : MedicationFillModelBase
    {
        public MedicationFillModel()
        {
        }

        public MedicationFillModel(MedicationFillBLL medFill)
            : base(medFill)
        {
        }
    }
}
