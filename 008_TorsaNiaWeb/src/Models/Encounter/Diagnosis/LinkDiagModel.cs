/*
 * Describes a change to the link between an encounter's diagnosis and a clinical code of a given
 * type. ToLinkDiagArg copies it into a LinkDiagArg.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.BLL;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Validation;
    using Newtonsoft.Json;
    using TorsaNia.Common.BLL.Encounter.Diagnosis;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class LinkDiagModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Id", Required = true)]
        public int? EncounterId { get; set; }

        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }

        /// <summary>
        /// This field is marked required but is not nullable, so an omitted value becomes the
        /// enum's zero value instead of null.
        /// </summary>
        [PropertyDescription(Label = "Code Type", Required = true)]
        public ClinicalCodeType CodeType { get; set; }

        /// <summary>
        /// Passed to LinkDiagArg as is; it is false when the client leaves it out.
        /// </summary>
        [PropertyDescription(Label = "Add")]
        public bool Add { get; set; }

        public LinkDiagArg ToLinkDiagArg() =>
            new LinkDiagArg
            {
                EncounterId = this.EncounterId,
                DiagnosisId = this.DiagnosisId,
                ClinicalCodeId = this.ClinicalCodeId,
                CodeType = this.CodeType,
                Add = this.Add
            };
    }
}
