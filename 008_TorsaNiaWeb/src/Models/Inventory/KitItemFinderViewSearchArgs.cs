/*
 * Paged search arguments for kit-item finder rows, narrowed by an optional item id and kit id.
 * Rows are identified by the view's KitItemId field and, when no other order is given, sorted by
 * its Description field.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class KitItemFinderViewSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Kit Item Id")]
        public int? KitItemId { get; set; }

        [PropertyDescription(Label = "Kit Id")]
        public int? KitId { get; set; }

        #region PagedSearchArgsBase abstract implementations

        public override string UniqueField => KitItemFinderView.FieldNames.KitItemId;

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.StringSortField(KitItemFinderView.FieldNames.Description));

        #endregion
    }
}
