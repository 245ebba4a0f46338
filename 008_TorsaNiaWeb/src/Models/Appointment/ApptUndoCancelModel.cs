/*
 * Request body for undoing an appointment's cancellation: the appointment id and kind (both marked
 * required), a scheduling exceptions hash, and whether the undo reaches the rest of the series.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class ApptUndoCancelModel : ModelBase
    {
        /// <summary>
        /// Nullable, so a request that omits the id arrives as null rather than 0.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "Appointment Kind", Required = true)]
        public AppointmentKind AppointmentKind { get; set; }

        /// <summary>
        /// The same kind of int that ApptUndoCancelResultModel fills from
        /// SchedulingExceptionHasher.Hash; it stays 0 when not sent.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }

        [PropertyDescription(Label = "Undo Cancel the rest of the series.")]
        public bool AffectsRestOfSeries { get; set; }
    }
}
