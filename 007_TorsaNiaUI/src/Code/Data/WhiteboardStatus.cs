/*
 * Lists whiteboard item statuses from Ordered to Completed, with display text, explicitly numbered
 * 0 to 3.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum WhiteboardStatus
	{
		[Description ("Ordered")]	Ordered = 0,
		[Description ("Acknowledged ")]	Acknowledged = 1,
		[Description("In-Progress")]	InProgress = 2,
		[Description("Completed")]	Completed = 3,
	}
}
