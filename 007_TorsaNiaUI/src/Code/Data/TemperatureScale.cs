/*
 * Lists the temperature scales F and C, numbered 0 and 1, with matching one-letter display text.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum TemperatureScale
	{
		[Description("F")] F = 0,
		[Description("C")]  C = 1
	}
}
