/*
 * Paged search arguments for kit templates, sorted by NAME by default and keyed on
 * KIT_TEMPLATE_ID. Active is a plain bool, so an unset value is false.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitTemplateSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(Label = "Active")]
        public bool Active { get; set; }

        #region PagedSearchArgsBase abstract members

        public override string UniqueField => "KIT_TEMPLATE_ID";

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.StringSortField("NAME"));
        #endregion
    }
}
