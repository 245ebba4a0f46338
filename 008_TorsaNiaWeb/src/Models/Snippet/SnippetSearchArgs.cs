/*
 * Search arguments for paged snippet lookups filtered by snippet type, with SNIPPET_ID as the
 * unique field.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Snippet
{
    [TypeScriptCodeGen]
    public class SnippetSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Required = true, Label = "Snippet Type")]
        public SnippetType SnippetType { get; set; }

        public override string UniqueField
        {
            get { return "SNIPPET_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            // When no sort is given, results sort by CATEGORY and then by NAME within each
            // category.
            get { return new SortFields {Fields = {new StringSortField("CATEGORY"), new StringSortField("NAME")}}; }
        }
    }
}
