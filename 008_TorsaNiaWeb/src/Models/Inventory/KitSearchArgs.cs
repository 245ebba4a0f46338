/*
 * Paged search arguments for kits, optionally narrowed to one patient, with KIT_ID as the unique
 * field.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(KitBLL), "PatientId")]
        public int? PatientId { get; set; }

        #region PagedSearchArgsBase abstract members

        public override string UniqueField => "KIT_ID";

        /// <summary>
        /// With no requested order, results sort by NAME, and kits that share a name are then
        /// ordered by CREATE_DATE.
        /// </summary>
        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields()
        {
              Fields = {
                new SelveMex.Common.Shared.StringSortField("NAME"),
                new SelveMex.Common.Shared.StringSortField("CREATE_DATE")
              }
        };
        #endregion
    }
}
