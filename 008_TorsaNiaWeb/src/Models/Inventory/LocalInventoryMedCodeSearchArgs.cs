/*
 * Paged search arguments for local inventory medication codes, filtered by an optional
 * description, code and active state. Each filter may be left null and is marked not required.
 */
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class LocalInventoryMedCodeSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(LocalInventoryMedCodeBLL), "Description", Required = false)]
        public string Description { get; set; }

        [PropertyDescription(typeof(LocalInventoryMedCodeBLL), "Code", Required = false)]
        public string Code { get; set; }

        [PropertyDescription(typeof(LocalInventoryMedCodeBLL), "Active", Required = false)]
        public bool? Active { get; set; }

        #region PagedSearchArgsBase abstract members

        /// <summary>
        /// Codes are keyed on CLINICAL_CODE_ID and sorted by DESCRIPTION unless another order is
        /// requested.
        /// </summary>
        public override string UniqueField => "CLINICAL_CODE_ID";

        protected override SelveMex.Common.Shared.SortFields DefaultSortOrder => new SelveMex.Common.Shared.SortFields(new SelveMex.Common.Shared.StringSortField("DESCRIPTION"));
        #endregion
    }
}
