/*
 * Model for a RadiologyResultBLL. The base class builds it from the BLL object, and
 * InternalMapToEntity writes it back onto an entity through Mapper.MapAll in the ToEntity
 * direction.
 */
using SelveMex.Common.BLL.Encounter;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    public class RadiologyResultModel : RadiologyResultModelBase
    {

        public RadiologyResultModel() { }

        public RadiologyResultModel(RadiologyResultBLL radBLL)
            : base(radBLL) { }

        protected override void InternalMapToEntity(RadiologyResultBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
