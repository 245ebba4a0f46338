/*
 * Lists titer results with display text; Positive is 0 and Negative is 1, the reverse of
 * TSpotResult.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum TiterResult
	{
		[Description ("Positive")]	Positive = 0,
		[Description ("Negative")]	Negative = 1,
		[Description("Drawn")]  Drawn = 2,
		[Description("Equivocal")]  Equivocal = 3
	}
}
