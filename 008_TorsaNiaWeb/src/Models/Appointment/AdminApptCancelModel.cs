using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to cancel an admin appointment, either one occurrence, one division entry, or the
    /// rest of its series, depending on AdminApptCancelType.
    /// </summary>
    [TypeScriptCodeGen]
    public class AdminApptCancelModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to cancel.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }
        /// <summary>
        /// The type of cancellation, which could affect only the given appointment, 
        /// or affect the rest of the series as well.
        /// </summary>
        [PropertyDescription(Label = "Appointment Cancel Type", Required = true)]
        public AdminApptCancelType? AdminApptCancelType { get; set; }
        /// <summary>
        /// The Division Access Id to cancel, if the adminAppt has more than one [division + user + resource].
        /// This is only used with AdminApptCancelType.DivisionOnly.
        /// </summary>
        [PropertyDescription(Label = "Division Access Id to Cancel")]
        public int? DivisionAccessId { get; set; }
        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, once and only once.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }

        /// <summary>
        /// Adds a rule the attributes cannot express: the division-scoped cancel types need
        /// DivisionAccessId, the others ignore it.
        /// </summary>
        protected override bool InternalValidate()
        {
            // The base result is not used directly; validity is read from the shared
            // ValidationErrors list after this method adds to it.
            base.InternalValidate();

            // Both division-scoped types need DivisionAccessId; a null cancel type matches neither
            // branch and is left to the Required check.
            if (AdminApptCancelType == SelveMex.Common.BLL.Appointment.AdminApptCancelType.DivisionOnly
                || AdminApptCancelType == SelveMex.Common.BLL.Appointment.AdminApptCancelType.DivisionOnlyRestOfSeries)
            {
                if (!DivisionAccessId.HasValue)
                {
                    this.ValidationErrors.Add(new PropertyValidationError($"Division Access Id is required.", nameof(DivisionAccessId)));
                }
            }

            // True only when no error was added here or by the base call.
            return this.ValidationErrors.Count == 0;
        }
    }
}
