/*
 * Paged search arguments for divisions, keyed on DIVISION_ID, with NAME ascending as the default
 * sort.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Organization
{
    [TypeScriptCodeGen]
    public class DivisionSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField => "DIVISION_ID";
        protected override SortFields DefaultSortOrder => new SortFields(new SortField("NAME") { SortDirection = SortDirection.Ascending });
    }
}
