using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Scheduling;
using TorsaNia.Common.BLL.Scheduling;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Undo-bump result, returning the scheduling outcome, its warnings and their hash.
    /// </summary>
    [TypeScriptCodeGen]
    public class ApptUndoBumpResultModel : ModelBase, ISchedulingExceptionModel
    {
        /// <summary>
        /// The outcome's warning list is read without a null check, so it must not be null.
        /// </summary>
        public ApptUndoBumpResultModel(SchedulingOutcome schedulingOutcome)
        {
            this.SchedulingResult = schedulingOutcome.Result;
            this.SchedulingExceptions = schedulingOutcome.SchedulingExceptions.ConvertAll(x => new SchedulingExceptionModel(x.Message, x.Level));
            // The hash is taken from the raw warnings, so the client can echo it back on its next
            // call.
            this.ScheduleExceptionsHash = SchedulingExceptionHasher.Hash(schedulingOutcome.SchedulingExceptions);
        }

        /// <summary>
        /// The scheduling algorithm returns a ranked list of scheduling opportunities, including
        /// resource combinations that would be a good fit, but matching exactly the requirements.
        /// For example, if the veterinarian requires a specific piece of equipment, 
        /// possibly the scheduling engine would return an alternate option.
        /// </summary>
        [PropertyDescription(Label = "Scheduling Result")]
        public SchedulingResult? SchedulingResult { get; set; }

        /// <summary>
        /// Additional remarks that were encountered during scheduling of this appointment.
        /// Also known as 'scheduling exceptions'.
        /// </summary>
        [PropertyDescription(Label = "Scheduling Exceptions"), TypeScriptCodeGenReference("SchedulingException", "")]
        public List<SchedulingExceptionModel> SchedulingExceptions { get; set; }

        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, once and only once.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }

}
