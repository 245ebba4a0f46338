/*
 * Holds the identifier of the appointment to check in, with only a parameterless constructor.
 */
namespace TorsaNia.Web.Models.Appointment
{
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    public class CheckInArgsModel : ModelBase
    {
        public CheckInArgsModel()
        { }

        [PropertyDescription(Label = "Appointment Id")]
        public int AppointmentId { get; set; }
    }
}
