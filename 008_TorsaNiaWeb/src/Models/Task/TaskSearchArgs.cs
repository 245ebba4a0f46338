/*
 * Paged task search arguments that use TASK_ID as the unique field and as the default sort order.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class TaskSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField
        {
            get { return "TASK_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            get { return new SortFields(new SortField("TASK_ID")); }
        }
    }
}
