/*
 * Web model for PlanBLL records from the Financial namespace, marked with TypeScriptCodeGen, that
 * reads through its base and writes back through Mapper.
 */
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class PlanModel : PlanModelBase
    {
        public PlanModel()
            : base()
        { }

        public PlanModel(PlanBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(PlanBLL entity)
        {
            // The entity is updated only by Mapper.MapAll in the ModelToEntity direction.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }
    }
}
