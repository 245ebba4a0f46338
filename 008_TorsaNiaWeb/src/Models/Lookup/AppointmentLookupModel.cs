/*
 * Web model for AppointmentLookupBLL records, marked with TypeScriptCodeGen; it is filled by the
 * base class from a business object and copied back with Mapper.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class AppointmentLookupModel : AppointmentLookupModelBase
    {
        public AppointmentLookupModel()
            : base()
        { }

        public AppointmentLookupModel(AppointmentLookupBLL bll)
            : base(bll)
        { }


        protected override void InternalMapToEntity(AppointmentLookupBLL entity)
        {
            // The whole model-to-entity copy is left to Mapper.MapAll, so any new property is
            // picked up only as far as Mapper handles it.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

    }
}
