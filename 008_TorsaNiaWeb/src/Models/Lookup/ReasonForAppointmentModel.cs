/*
 * Web model for ReasonForAppointmentBLL lookup records, marked with TypeScriptCodeGen, that reads
 * through its base constructor and writes back with one Mapper call.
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
    public class ReasonForAppointmentModel : ReasonForAppointmentModelBase
    {
        public ReasonForAppointmentModel()
            : base()
        { }

        public ReasonForAppointmentModel(ReasonForAppointmentBLL bllObj)
            : base(bllObj)
        { }


        protected override void InternalMapToEntity(ReasonForAppointmentBLL entity)
        {
            // Mapper.MapAll in the ModelToEntity direction is the only step, so which properties
            // reach the entity is decided by Mapper.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
