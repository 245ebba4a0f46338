/*
 * Arguments pairing a medication's unique number with a PMID string; either may be null when not
 * supplied.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class LocalInventoryAlreadyHasPmidArgs
    {
        [PropertyDescription(Label = "Unique Number of the Medication")]
        public int? UniqueNumber { get; set; }

        [PropertyDescription(Label = "PMID")]
        public string Pmid { get; set; }
    }
}
