/*
 * Carries the inclusive start and end dates of a view range.
 */
namespace TorsaNia.UI.Code.Scheduling;

public class DateRangeResult
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
}
