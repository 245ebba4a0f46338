/*
 * Carries the outcome of a scheduling call: either a result with its list of scheduling
 * exceptions, or an error alone, and HasError shows which constructor built it.
 */
using System.Collections.Generic;
using TorsaNia.Common.BLL.ResponseError;
using SelveMex.Common.BLL.Scheduling;

namespace TorsaNia.Common.BLL.Scheduling
{
    public class SchedulingOutcome : IResponseError
    {
        public SchedulingOutcome(ResponseErrorBase responseError)
        {
            Error = responseError;
        }

        public SchedulingOutcome(SchedulingResult result, List<SchedulingException> schedulingExceptions)
        {
            Result = result;
            // A null list becomes empty, so callers can enumerate without a null check; Result
            // itself may still be null.
            SchedulingExceptions = schedulingExceptions ?? new List<SchedulingException>();
        }

        public SchedulingResult Result { get; }
        public List<SchedulingException> SchedulingExceptions { get; }
        public ResponseErrorBase Error { get; }
        /// <summary>
        /// False after the result constructor, and also when the error constructor receives null.
        /// </summary>
        public bool HasError => Error != null;
    }
}
