using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using TorsaNia.Common.BLL.Modules;
using SelveMex.Common.BLL.Lookup;
using TorsaNia.Common.BLL.Modules.Tables;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using TorsaNia.Common.BLL.Modules.Others;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Documents;
using TorsaNia.Common.BLL.Inventory;
using SelveMex.Common.BLL.Logging;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    public class ProcedureModel : ProcedureModelBase
    {
        public ProcedureModel() : base() { }
        /// <summary>
        /// A null procBLL leaves Modifiers empty instead of throwing.
        /// </summary>
        public ProcedureModel(ProcedureBLL procBLL) : base(procBLL)
        {
            procBLL?.Modifiers.ForEach(m => this.Modifiers.Add(new CodeModifierModel(m)));
        }

        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference(typeof(CodeModifierModel))]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();

        /// <summary>
        /// Read-only and computed from the wrapped business object. When the model was built
        /// without one, this reports false.
        /// </summary>
        [PropertyDescription(Label = "Is Allocated")]
        public bool IsAllocated { get { return this.bllObj?.IsAllocated ?? false; } }
    }
}
