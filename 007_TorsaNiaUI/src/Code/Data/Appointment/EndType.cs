/*
 * Names the two recurrence end choices, Occurrences and Date, which are implicitly numbered 0 and
 * 1.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public enum EndType
{
	Occurrences,
	Date
}
