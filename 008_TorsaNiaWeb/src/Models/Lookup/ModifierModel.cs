/*
 * Web model for ModifierBLL lookup records, marked with TypeScriptCodeGen, with an empty
 * constructor, a business-object constructor and a Mapper-based write-back.
 */
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class ModifierModel : ModifierModelBase
    {
        public ModifierModel()
            : base()
        { }

        public ModifierModel(ModifierBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(ModifierBLL entity)
        {
            // All of the model-to-entity copying is done by this one Mapper.MapAll call.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }
    }
}
