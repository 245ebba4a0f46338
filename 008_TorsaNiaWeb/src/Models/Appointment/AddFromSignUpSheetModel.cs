/*
 * Holds the request for adding to an appointment from a sign-up sheet. It names the appointment
 * and whether to include the series. It also carries a hash that the caller copies from
 * AddFromSignUpSheetResultModel.ScheduleExceptionsHash.
 */
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Models;
using System.Linq;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen()]
    public class AddFromSignUpSheetModel : ModelBase
    {
        /// <summary>
        /// AppointmentId is nullable even though it is flagged Required, so an omitted id arrives
        /// as null rather than 0.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }

        /// <summary>
        /// This is a plain bool, so it is false whenever the request leaves it out.
        /// </summary>
        [PropertyDescription(Label = "Add Patient future appointment appointments")]
        public bool AddToSeries { get; set; }

        /// <summary>
        /// Hash of scheduling exceptions / warnings passed back from a previous request.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }
}
