/*
 * Model for a DiagnosticCodeBLL, used as the item type of DiagCodeFolderModel.DiagnosticCodes.
 */
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class DiagnosticCodeModel : DiagnosticCodeModelBase
    {
        public DiagnosticCodeModel() {}
        /// <summary>
        /// Reading from bllObj is done entirely by the base constructor.
        /// </summary>
        public DiagnosticCodeModel(DiagnosticCodeBLL bllObj) : base(bllObj) {}

        protected override void InternalMapToEntity(DiagnosticCodeBLL entity)
        {
            throw new NotImplementedException("Todo");
        }
    }
}
