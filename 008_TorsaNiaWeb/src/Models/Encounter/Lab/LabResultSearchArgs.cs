/*
 * Paged search arguments for the results of one lab. Results are sorted by result date, oldest
 * first, unless another sort is supplied.
 */
namespace TorsaNia.Web.Models.Encounter.Lab
{
    using SelveMex.Common.Shared;
    using Newtonsoft.Json;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class LabResultSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Lab Id", Required = true)]
        public int? LabId { get; set; }

        /// <summary>
        /// Names the column that identifies each result row for the paging base class.
        /// </summary>
        public override string UniqueField => "LAB_RESULT_ID";

        protected override SortFields DefaultSortOrder => new SortFields(new SortField("RESULT_DATE") { SortDirection = SortDirection.Ascending });
    }
}
