/*
 * Model for a ClinicalCodeBLL, used as the item type of ClinicalCodeFolderModel.Codes.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Linq;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class ClinicalCodeModel : ClinicalCodeModelBase
    {
        public ClinicalCodeModel() {}
        /// <summary>
        /// All reading from bllObj happens in the base constructor; this class adds nothing to it.
        /// </summary>
        public ClinicalCodeModel(ClinicalCodeBLL bllObj) : base(bllObj) {}

        protected override void InternalMapToEntity(ClinicalCodeBLL entity)
        {
            throw new NotImplementedException("Todo");
        }
    }
}
