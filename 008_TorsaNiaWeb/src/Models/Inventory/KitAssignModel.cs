using System.Web;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    /// <summary>
    /// Assign a kit identified by its BarCode to the patient identified by the patientId
    /// </summary>
    [TypeScriptCodeGen]
    public class KitAssignModel : ModelBase
    {
        /// <summary>
        /// Nullable so a missing patient id stays null and can be caught by the required check
        /// rather than turning into zero.
        /// </summary>
        [PropertyDescription(Label = "PatientId", Required = true)]
        public int? PatientId { get; set; }

        [PropertyDescription(Label="BarCode", Required=true)]
        public string BarCode { get; set; }
    }
}
