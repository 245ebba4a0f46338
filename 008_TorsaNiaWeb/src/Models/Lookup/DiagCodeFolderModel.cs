/*
 * A code folder that also holds its diagnostic codes. Both constructors pass through to
 * CodeFolderModel, and nothing here fills the list.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared.Exceptions;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class DiagCodeFolderModel : CodeFolderModel
    {
        /// <summary>
        /// The list starts empty, so it is non-null even when no codes are added.
        /// </summary>
        [TypeScriptCodeGenReference("DiagnosticCodeModel", "")]
        [PropertyDescription(Label = "Diagnostic Codes")]
        public List<DiagnosticCodeModel> DiagnosticCodes { get; set; } = new List<DiagnosticCodeModel>();

        public DiagCodeFolderModel() : base() { }

        public DiagCodeFolderModel(CodeFolderBLL bllObj) : base(bllObj) {}
    }
}
