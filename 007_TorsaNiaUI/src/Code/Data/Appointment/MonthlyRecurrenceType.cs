/*
 * Names the two monthly recurrence choices, which are implicitly numbered 0 and 1.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public enum MonthlyRecurrenceType
{
	DayXOfEveryYMonths,
	XWeekdayOfEveryYMonths	
}
