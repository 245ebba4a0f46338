/*
 * Names a week within a month, using 0 to 3 for First to Fourth and 4 for Last.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Appointment;

public enum WeekOfMonth
{
	[Description("First")] First = 0,
	[Description("Second")] Second = 1,
	[Description("Third")] Third = 2,
	[Description("Fourth")] Fourth = 3,
	[Description("Last")] Last = 4
}
