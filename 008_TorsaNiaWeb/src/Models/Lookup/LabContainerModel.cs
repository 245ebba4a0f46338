/*
 * Web model for LabContainerBLL lookup records, marked with TypeScriptCodeGen, built empty or from
 * a business object and mapped back with Mapper.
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
    public class LabContainerModel : LabContainerModelBase
    {
        public LabContainerModel()
            : base()
        { }

        public LabContainerModel(LabContainerBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(LabContainerBLL entity)
        {
            // The whole write-back is Mapper.MapAll in the ModelToEntity direction, with no
            // properties added or skipped.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
