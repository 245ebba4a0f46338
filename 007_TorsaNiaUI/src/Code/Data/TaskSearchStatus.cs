/*
 * Lists task status filters for searches. New is 1 here but 0 in TaskStatus, so map between the
 * two by name rather than by value.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum TaskSearchStatus
{
	[Description("All Except Complete")] AllExceptComplete = 0,
	[Description("New")] New = 1,
	[Description("In Progress")] InProgress = 2,
	[Description("Reviewed")] Reviewed = 3,
	[Description("Complete")] Complete = 4
}
