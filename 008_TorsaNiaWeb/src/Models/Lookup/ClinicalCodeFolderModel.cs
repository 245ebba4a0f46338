/*
 * A code folder extended with its clinical codes and health resources. Both constructors pass
 * through to the protected CodeFolderModel constructors, and nothing here fills either list.
 */
using System.Collections.Generic;
using System.Linq;
using TorsaNia.Web.Models.HealthResource;
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class ClinicalCodeFolderModel : CodeFolderModel
    {
        /// <summary>
        /// Both lists start empty, so they are non-null even when nothing is added to them.
        /// </summary>
        [TypeScriptCodeGenReference("ClinicalCodeModel", "")]
        [PropertyDescription(Label = "Clinical Codes")]
        public List<ClinicalCodeModel> Codes { get; set; } = new List<ClinicalCodeModel>();
        [TypeScriptCodeGenReference("HealthResourceModel", "")]
        [PropertyDescription(Label = "Health Resources")]
        public List<HealthResourceViewModel> HealthResources { get; set; } = new List<HealthResourceViewModel>();

        /// <summary>
        /// These public constructors let callers create the folder, since CodeFolderModel's own
        /// constructors are protected.
        /// </summary>
        public ClinicalCodeFolderModel() : base() { }

        public ClinicalCodeFolderModel(CodeFolderBLL bllObj) : base(bllObj) {}
    }
}
