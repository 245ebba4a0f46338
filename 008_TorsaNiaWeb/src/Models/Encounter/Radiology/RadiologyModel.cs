/*
 * Wraps a RadiologyBLL for display and turns its modifiers into CodeModifierModel entries.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    public class RadiologyModel : RadiologyModelBase
    {
        /// <summary>
        /// Leaves Modifiers as the empty list from its initializer.
        /// </summary>
        public RadiologyModel() { }
        public RadiologyModel(RadiologyBLL radBLL) : base(radBLL)
        {
            // A null radBLL skips the copy and leaves the list empty, since the initializer has
            // already created it.
            radBLL?.Modifiers.ForEach(m => this.Modifiers.Add(new CodeModifierModel(m)));
        }

        [PropertyDescription(Label = "Modifiers")]
        [TypeScriptCodeGenReference("CodeModifierModel", "")]
        public List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();
    }
}
