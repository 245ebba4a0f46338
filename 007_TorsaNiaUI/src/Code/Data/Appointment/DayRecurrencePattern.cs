/*
 * Names the two day-based recurrence choices, Days and Weekday, which are implicitly numbered 0
 * and 1.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public enum DayRecurrencePattern
{
	Days,
	Weekday
}
