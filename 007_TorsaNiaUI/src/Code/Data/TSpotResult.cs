/*
 * Lists T-Spot results with display text, explicitly numbered 0 to 4.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum TSpotResult
	{
		[Description ("Negative")]	Negative = 0,
		[Description("Positive")]	Positive = 1,
		[Description("Indeterminate")]	Indeterminate	= 2,
		[Description("No Result")]	NoResult	= 3,
		[Description("Borderline")]	Borderline	= 4
	}
}
