/*
 * Query for the diagnoses linked to one clinical code of a given type.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.BLL;
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class GetLinkedDiagsModel : ModelBase
    {
        /// <summary>
        /// Both fields are non-nullable, so values the client omits arrive as 0 and the enum's zero
        /// value rather than null.
        /// </summary>
        [PropertyDescription(Label = "Clinical Code Id")]
        public int ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Code Type")]
        public ClinicalCodeType CodeType { get; set; }
    }
}
