/*
 * Scheduling exception model adding nothing to SchedulingExceptionModelBase.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class SchedulingExceptionModel : SchedulingExceptionModelBase
{
}
