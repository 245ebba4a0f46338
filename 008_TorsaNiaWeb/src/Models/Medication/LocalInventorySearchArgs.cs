/*
 * Carries the optional free text and clinical code id passed to a local inventory search.
 */
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Medication
{
    [TypeScriptCodeGen]
    public class LocalInventorySearchArgs : ModelBase
    {
        [PropertyDescription(Label = "Search Text")]
        public string SearchText { get; set; }

        [PropertyDescription(Label = "Clinical Code Id")]
        public int? ClinicalCodeId { get; set; }
    }
}
