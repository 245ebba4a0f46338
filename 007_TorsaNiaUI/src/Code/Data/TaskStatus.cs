/*
 * Lists task workflow statuses with display text; Reviewed is 1, ahead of InProgress at 2.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum TaskStatus
{
	[Description("New")] New = 0,
	[Description("Reviewed")] Reviewed = 1,
	[Description("In Progress")] InProgress = 2,
	[Description("Complete")] Complete = 3
}
