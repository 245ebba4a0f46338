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
using SelveMex.Common.BLL.Clinical;
using SelveMex.Common.BLL.UploadData;
using TorsaNia.Common.BLL.Imaging;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    public class RadiologyModel : RadiologyModelBase
    {
        public RadiologyModel() { }
        /// <summary>
        /// Base construction runs first, then modifiers are wrapped one by one. A null radBLL
        /// leaves Modifiers as an empty list instead of throwing.
        /// </summary>
        public RadiologyModel(RadiologyBLL radBLL) : base(radBLL)
        {
            radBLL?.Modifiers.ForEach(m => this.Modifiers.Add(new CodeModifierModel(m)));
        }

        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference(typeof(CodeModifierModel))]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();
    }
}
