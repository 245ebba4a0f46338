/*
 * Paged search arguments for the lots of one clinical code, keyed on LI_LOT_ID.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LILotSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Clinical Code Id")]
        public int ClinicalCodeId { get; set; }

        #region PagedSearchArgsBase abstract members

        public override string UniqueField => "LI_LOT_ID";

        /// <summary>
        /// Without another order, lots are listed by DATE_RECEIVED descending, so the most recently
        /// received lot comes first.
        /// </summary>
        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(
            new SelveMex.Common.Shared.SortField("DATE_RECEIVED")
            {
                SortDirection = SelveMex.Common.Shared.SortDirection.Descending
            });
        #endregion
    }
}
