/*
 * Turns a SchedulingOutcome into a response. The constructor copies the result, reduces each
 * scheduling exception to a model holding only its message and level, and hashes the exceptions.
 * The caller can send that hash back in AddFromSignUpSheetModel.ScheduleExceptionsHash.
 */
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AddFromSignUpSheetResultModel : ModelBase, ISchedulingExceptionModel
    {
        /// <summary>
        /// There is no parameterless constructor, so every instance is built from an outcome.
        /// </summary>
        public AddFromSignUpSheetResultModel(SchedulingOutcome schedulingOutcome)
        {
            SchedulingResult = schedulingOutcome.Result;
            // ConvertAll keeps the order and count of the outcome's exceptions. An empty list
            // gives an empty list, and a null list throws here.
            SchedulingExceptions = schedulingOutcome.SchedulingExceptions.ConvertAll(x => new SchedulingExceptionModel(x.Message, x.Level));
            // The hash is computed from the original exception objects, not the converted models,
            // so it depends only on what SchedulingExceptionHasher reads from them.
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
