/*
 * Web model for SiteBLL records from the Organization namespace, marked with TypeScriptCodeGen,
 * that reads through its base and writes back through Mapper.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class SiteModel : SiteModelBase
    {
        public SiteModel()
            : base()
        { }

        public SiteModel(SiteBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(SiteBLL entity)
        {
            // Writing back is a single Mapper.MapAll call in the ModelToEntity direction.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }
    }
}
