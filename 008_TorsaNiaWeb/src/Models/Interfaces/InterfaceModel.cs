/*
 * Maps an interface between this web model and an InterfaceBLL. The entity constructor passes the
 * entity to the base, copying to the entity goes through the shared mapper, and validation only
 * checks that InterfaceId matches.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Interfaces
{
    [TypeScriptCodeGen]
    public class InterfaceModel : InterfaceModelBase
    {
        public InterfaceModel()
        { }

        public InterfaceModel(InterfaceBLL entity)
            : base(entity)
        { }

        protected override void InternalMapToEntity(InterfaceBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(InterfaceBLL entity)
        {
            return entity.InterfaceId == InterfaceId;
        }
    }
}
