/*
 * Request body for taking a patient out of a group appointment. It carries the appointment and
 * patient ids (both marked required), whether future appointments are removed too, and a
 * scheduling exceptions hash.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class RemoveFromGroupModel : ModelBase
    {
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "Patient Id", Required = true)]
        public int? PatientId { get; set; }

        /// <summary>
        /// The default false means only the given appointment is affected.
        /// </summary>
        [PropertyDescription(Label = "Remove Patient future appointment appointments")]
        public bool RemoveFromSeries { get; set; }

        /// <summary>
        /// The same kind of int that RemoveFromGroupResultModel computes with
        /// SchedulingExceptionHasher.Hash; it is 0 when not sent.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }
}
