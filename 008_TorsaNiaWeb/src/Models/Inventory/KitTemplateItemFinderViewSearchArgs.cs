/*
 * Paged search arguments for kit-template item finder rows, narrowed by an optional item id and
 * template id.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitTemplateItemFinderViewSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Kit Template Item Id")]
        public int? KitTemplateItemId { get; set; }

        [PropertyDescription(Label = "Kit Template Id")]
        public int? KitTemplateId { get; set; }

        #region PagedSearchArgsBase abstract implementations

        /// <summary>
        /// Rows are keyed on the view's KitTemplateItemID field name and, by default, sorted by its
        /// Description field.
        /// </summary>
        public override string UniqueField => KitTemplateItemFinderView.FieldNames.KitTemplateItemID;

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.StringSortField(KitTemplateItemFinderView.FieldNames.Description));
        #endregion
    }
}
