/*
 * Web model for LabBodySiteBLL lookup records, marked with TypeScriptCodeGen, that hands reading
 * to its base and writes back through Mapper.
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
    public class LabBodySiteModel : LabBodySiteModelBase
    {
        public LabBodySiteModel()
            : base()
        { }

        public LabBodySiteModel(LabBodySiteBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(LabBodySiteBLL entity)
        {
            // A single Mapper.MapAll call moves the model's values onto the entity, with no
            // per-field handling here.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
