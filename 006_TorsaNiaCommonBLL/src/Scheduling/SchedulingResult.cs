/*
 * Scheduling outcome; NeedsConfirmation is a third state beside Success and SchedulingError.
 */
namespace TorsaNia.Common.BLL.Scheduling
{
    public enum SchedulingResult
    {
        Success,
        SchedulingError,
        NeedsConfirmation
    }
}
