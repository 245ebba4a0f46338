/*
 * Appointment model that adds an AppointmentKind to the fields of its base model.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AppointmentModel : AppointmentModelBase
    {
        public AppointmentModel()
        {
        }

        public AppointmentModel(AppointmentBLL entity) : base(entity)
        {
            // Kind is derived from the entity through ToAppointmentKind; the parameterless
            // constructor leaves it at the enum's default value.
            AppointmentKind = entity.ToAppointmentKind();
        }

        [PropertyDescription(Label = "Appointment Kind")]
        public AppointmentKind AppointmentKind { get; set; }
    }
}
