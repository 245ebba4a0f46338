/*
 * Names the three recurrence frequencies, which are implicitly numbered 0 to 2.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public enum RecurrenceType
{
	Daily,
	Weekly,
	Monthly,
}
