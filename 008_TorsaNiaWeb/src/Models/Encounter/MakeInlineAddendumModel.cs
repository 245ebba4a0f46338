/*
 * Pairs a required existing HTML fragment with optional replacement text; the type has no mapping
 * method or validation of its own.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class MakeInlineAddendumModel : ModelBase
    {
        [PropertyDescription(Label = "Old Html", Required = true)]
        public string OldHtml { get; set; }
        [PropertyDescription(Label = "Replacement Text")]
        public string ReplacementText { get; set; }
    }
}
