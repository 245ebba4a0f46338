using System.Web;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    /// <summary>
    /// Set the Discontinued field to true for the KitItemId identified.
    /// </summary>
    [TypeScriptCodeGen]
    public class KitItemDiscontinueModel
    {
        /// <summary>
        /// Nullable so a missing id stays null and the required check can reject it.
        /// </summary>
        [PropertyDescription(Label="KitItemId", Required=true)]
        public int? KitItemId { get; set; }

        [PropertyDescription(Label="Reason")]
        public string Reason { get; set; }
    }
}
