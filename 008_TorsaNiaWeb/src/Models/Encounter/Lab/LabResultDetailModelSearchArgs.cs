/*
 * Describes a paged search over the details of one lab result. LabResultId is required, and
 * LAB_RESULT_DETAIL_ID serves as both the unique field and the default sort.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    public class LabResultDetailModelSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Lab Result ID", Required = true)]
        public int? LabResultId { get; set; }

        public override string UniqueField => "LAB_RESULT_DETAIL_ID";

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder
        {
            get
            {
                // Returns a new single-field sort on each call, so callers never share one
                // instance.
                return new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.SortField("LAB_RESULT_DETAIL_ID"));
            }
        }
    }
}
