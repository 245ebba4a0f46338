/*
 * Turns the scheduling exceptions collected during an attempt into one result. Any Error-level
 * exception gives SchedulingError. Otherwise, the exceptions' hash is compared with the hash the
 * caller sent: a mismatch gives NeedsConfirmation, and a match or no exceptions gives Success. The
 * hash is built from the exception messages alone, in order.
 */
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared.Util;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace TorsaNia.Common.BLL.Scheduling
{
    public class ScheduleExceptionEvaluator
    {
        public SchedulingResult EvaluateSchedExceptions(int? prevSchedulingHash, List<SchedulingException> newSchedExceptions)
        {
            // The CancelEventArgs made here is discarded, so this overload only returns the
            // result.
            return EvaluateSchedExceptions(prevSchedulingHash, newSchedExceptions, new CancelEventArgs());
        }

        /// <summary>
        /// Identify the shape of what just happened (error, warning, need confirmation, success, etc).
        /// </summary>
        public SchedulingResult EvaluateSchedExceptions(int? prevSchedulingHash, List<SchedulingException> newSchedExceptions, CancelEventArgs cancelArg)
        {
            var result = SchedulingResult.Success;
            // With no exceptions the result is Success, whatever previous hash was sent.
            if (newSchedExceptions == null || newSchedExceptions.Count == 0) { return result; }

            if (newSchedExceptions.Any(e => e.Level == SchedulingExceptionLevel.Error))
            {
                if (cancelArg != null)
                {
                    cancelArg.Cancel = true;
                }
                result = SchedulingResult.SchedulingError;
            }
            else if (!OldMatchesNew(prevSchedulingHash, newSchedExceptions))
            {
                // A caller-supplied cancelArg is set to cancel for both errors and unconfirmed
                // warnings.
                if (cancelArg != null)
                {
                    cancelArg.Cancel = true;
                }
                result = SchedulingResult.NeedsConfirmation;
            }

            return result;
        }

        public bool OldMatchesNew(int? prevHash, List<SchedulingException> newShedExceptions)
        {
            var newHash = SchedulingExceptionHasher.Hash(newShedExceptions);

            // A null previous hash never equals the computed int, so the first attempt with
            // warnings always needs confirmation.
            return prevHash == newHash;
        }
    }

    public static class SchedulingExceptionHasher
    {
        public static int Hash(IEnumerable<SchedulingException> exceptions)
        {
            exceptions = exceptions ?? new List<SchedulingException>();
            var sb = new StringBuilder();
            // Messages are joined without a separator, so order matters and "ab","c" hashes the
            // same as "a","bc"; levels are not part of the hash.
            exceptions.ForEach(e => sb.Append(e.Message));
            return sb.ToString().GetHashCode();
        }
    }
}
