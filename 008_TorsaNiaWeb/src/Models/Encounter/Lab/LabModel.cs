/*
 * Presents a lab and its related data for output. The LabBLL constructor lets the base map the
 * common fields, then adds the ordering user id. It also wraps each modifier and each lab result
 * in its own model and appends them to lists that start out empty.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    public class LabModel : LabModelBase
    {
        public LabModel()
        {

        }

        public LabModel(LabBLL labBLL) : base (labBLL)
        {
            OrderingUserId = labBLL.OrderingUserId;

            labBLL?.Modifiers.ForEach(m => { Modifiers.Add(new CodeModifierModel(m)); });
            // Results are built with the one-argument LabResultModel constructor, so each result's
            // Details list stays empty here.
            labBLL?.AllLabResults.ForEach(r => { LabResults.Add(new LabResultModel(r)); });
        }

        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference("CodeModifierModel", "")]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();

        [PropertyDescription(Label = "Lab Results")]
        [TypeScriptCodeGenReference("LabResultModel", "")]
        public List<LabResultModel> LabResults { get; set; } = new List<LabResultModel>();
    }

}
