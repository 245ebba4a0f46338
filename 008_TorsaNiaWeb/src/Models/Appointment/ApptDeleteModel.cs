using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to delete an appointment, optionally together with the rest of its series.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApptDeleteModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to cancel.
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
        /// <summary>
        /// Delete just this appointment or also delete the rest of the series
        /// </summary>
        [PropertyDescription(Label = "Delete the rest of the series.")]
        public bool AffectsRestOfSeries { get; set; } = false;
    }

}
