using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to change or remove the recurrence of an appointment's series.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApptChangeRecurrenceModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to change.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }
        /// <summary>
        /// The RecurrencePattern to configure this series with. 
        ///set the HasRecurrencePattern to false to 'unschedule' this entire series with a single call
        ///(i.e. 'This Appointment Only' and 'This Entire Series' will be identical HasRecurrencePattern=false).
        /// </summary>
        [PropertyDescription(Label = "Recurrence Pattern"), TypeScriptCodeGenReference("RecurrencePatternModel", "")]
        public RecurrencePattern RecurrencePattern { get; set; }
        /// <summary>
        /// RowVersion base64 string for checking concurrency. 
        /// </summary>
        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }
        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, once and only once.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }
}
