using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to undo a bump on an appointment.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApptUndoBumpModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to Bump/Revert.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }
        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, once and only once.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }
}
