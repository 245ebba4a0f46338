/*
 * Appointment tag model whose mapping copies every property onto the entity, and which accepts an
 * entity only when the tag ids are equal.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AppointmentTagModel : AppointmentTagModelBase
    {
        public AppointmentTagModel()
        {
        }

        public AppointmentTagModel(AppointmentTagBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(AppointmentTagBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(AppointmentTagBLL entity)
        {
            // Only the tag id is compared; differences in any other field do not make this check
            // fail.
            return this.AppointmentTagId == entity.AppointmentTagId;
        }
    }
}
