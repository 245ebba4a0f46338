/*
 * Wraps a ProcedureBLL for display. It copies the procedure's modifiers into CodeModifierModel
 * entries and exposes its allocation flag.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    public class ProcedureModel : ProcedureModelBase
    {
        public ProcedureModel() : base() { }
        public ProcedureModel(ProcedureBLL procBLL) : base(procBLL)
        {
            // The Modifiers initializer has already run here, so the list exists. A null procBLL
            // leaves it empty.
            procBLL?.Modifiers.ForEach(m => this.Modifiers.Add(new CodeModifierModel(m)));
        }

        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference("CodeModifierModel", "")]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();

        [PropertyDescription(Label = "Is Allocated")]
        public bool IsAllocated { get { return this.bllObj?.IsAllocated ?? false; } }
    }
}
