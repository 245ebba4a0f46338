/*
 * Paged search arguments that select the items of one kit. KitId is not nullable, so it is 0 when
 * unset, and results default to ordering by KIT_ITEM_ID, which is also the unique field.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitItemSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "KitId")]
        public int KitId { get; set; }

        #region PagedSearchArgsBase abstract members

        public override string UniqueField => "KIT_ITEM_ID";

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.SortField("KIT_ITEM_ID"));
        #endregion
    }
}
