/*
 * Pairs one patient workplace navigation item id with the number that places it in order among the
 * others.
 */
using SelveMex.Common.BLL.Patient.Workplace;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Prefs
{
    [TypeScriptCodeGen]
    public class PatientWPNavItemModel : ModelBase
    {
        [PropertyDescription(Label = "Item Id")]
        public PatientWPNavItemId WPNavItemId { get; set; }

        [PropertyDescription(Label = "Order")]
        public int Order { get; set; }
    }
}
