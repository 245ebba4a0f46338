using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Request to cancel an appointment of any kind; AppointmentKind decides which rules apply.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApptCancelModel : ModelBase
    {
        /// <summary>
        /// Appointment Id to cancel.
        /// </summary>
        [PropertyDescription(Label = "Appointment Id", Required = true)]
        public int? AppointmentId { get; set; }
        /// <summary>
        /// Appointment Kind of this appt, to assist in federating appointments.
        /// </summary>
        [PropertyDescription(Label = "Appointment Kind", Required = true)]
        public AppointmentKind AppointmentKind { get; set; }
        /// <summary>
        /// The reason for cancelling.
        /// </summary>
        [PropertyDescription(Label = "Cancellation Reason")]
        public int? CancellationReasonId { get; set; }
        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, after they respond to Insufficient Notice.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
        /// <summary>
        /// Cancel just this appointment or also cancel the rest of the series
        /// </summary>
        [PropertyDescription(Label = "Cancel the rest of the series.")]
        public bool AffectsRestOfSeries { get; set; } = false;

        /// <summary>
        /// A cancellation reason is needed only for patient appointments, and for them a missing reason
        /// is an error.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            // only required for patient appts
            if (AppointmentKind == AppointmentKind.Patient)
            {
                if (!CancellationReasonId.HasValue)
                {
                    this.ValidationErrors.Add(new PropertyValidationError($"Cancellation Reason is required.", nameof(CancellationReasonId)));
                }
            }

            // Valid only when neither the base checks nor the rule above added an error.
            return this.ValidationErrors.Count == 0;
        }
    }

}
