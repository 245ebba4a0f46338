/*
 * Lists task criticality levels, where lower values are more critical, so an ascending sort by
 * value lists Critical first.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum TaskCriticality
{
	[Description("Critical")] Critical = 0,
	[Description("High")] High = 1,
	[Description("Medium")] Medium = 2,
	[Description("Low")] Low = 3
}
