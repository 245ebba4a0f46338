/*
 * Web model for CancellationReasonBLL lookup records, marked with TypeScriptCodeGen, with an empty
 * constructor, a constructor that hands the business object to the base, and a mapping override.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class CancellationReasonModel : CancellationReasonModelBase
    {
        public CancellationReasonModel()
            : base()
        { }

        public CancellationReasonModel(CancellationReasonBLL bll)
            : base(bll)
        { }


        protected override void InternalMapToEntity(CancellationReasonBLL entity)
        {
            // All values flow from this model onto the entity through one Mapper.MapAll call, with
            // no extra steps.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
