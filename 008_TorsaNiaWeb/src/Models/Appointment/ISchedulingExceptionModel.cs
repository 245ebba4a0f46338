/*
 * Members a model uses to carry a scheduling result, a list of scheduling exceptions and an
 * integer exceptions hash. The result and the hash carry display labels.
 */
#region Using Directives

using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Scheduling;
using System.Collections.Generic;

#endregion

namespace TorsaNia.Web.Models.Appointment
{
    public interface ISchedulingExceptionModel
    {
        [PropertyDescription(Label = "Scheduling Result")]
        SchedulingResult? SchedulingResult { get; set; }

        List<SchedulingExceptionModel> SchedulingExceptions { get; set; }

        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        int ScheduleExceptionsHash { get; set; }
    }
}
