/*
 * Builds the reply to an undo-cancel request from a SchedulingOutcome. It copies the outcome's
 * result, turns each scheduling exception into a message-and-level model, and stores a hash of the
 * outcome's exception list.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class ApptUndoCancelResultModel : ModelBase, ISchedulingExceptionModel
    {
        /// <summary>
        /// This is the only constructor, so the model can only be made from an outcome.
        /// </summary>
        public ApptUndoCancelResultModel(SchedulingOutcome schedulingOutcome)
        {
            SchedulingResult = schedulingOutcome.Result;

            // ConvertAll makes a new list with one model per exception, in the same order; a null
            // exception list would throw here.
            SchedulingExceptions = schedulingOutcome.SchedulingExceptions.ConvertAll(x => new SchedulingExceptionModel(x.Message, x.Level));

            // The hash is taken over the outcome's own exceptions, not over the converted models.
            ScheduleExceptionsHash = SchedulingExceptionHasher.Hash(schedulingOutcome.SchedulingExceptions);
        }

        [PropertyDescription(Label = "Scheduling Result")]
        public SchedulingResult? SchedulingResult { get; set; }

        [TypeScriptCodeGenReference("SchedulingException", "")]
        [PropertyDescription(Label = "Scheduling Exceptions")]
        public List<SchedulingExceptionModel> SchedulingExceptions { get; set; }

        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }
    }
}
