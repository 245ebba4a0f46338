/*
 * Web model for EncounterTagBLL records, marked with TypeScriptCodeGen, that reads through its
 * base constructor and writes back through one Mapper call.
 */
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class EncounterTagModel : EncounterTagModelBase
    {
        public EncounterTagModel()
            : base()
        { }

        public EncounterTagModel(EncounterTagBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(EncounterTagBLL entity)
        {
            // All model values reach the entity only through Mapper.MapAll in the ModelToEntity
            // direction, with no properties handled by hand.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
