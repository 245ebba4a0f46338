/*
 * Lists visual acuity readings with display text. The values do not follow reading order:
 * TwentyForty is 1 while TwentyTen is 2, and TwentyThirteen is 17 at the end. To order readings,
 * sort by the denominator in the Description, not by enum value.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum VisualAcuity
	{
		[Description ("20/20")] TwentyTwenty = 0,
		[Description ("20/40")] TwentyForty = 1,
		[Description("20/10")] TwentyTen = 2,
		[Description("20/12")] TwentyTwelve = 3,
		[Description("20/15")] TwentyFifteen = 4,
		[Description("20/16")] TwentySixteen = 5,
		[Description("20/25")] TwentyTwentyFive = 6,
		[Description("20/30")] TwentyThirty = 7,
		[Description("20/50")] TwentyFifty = 8,
		[Description("20/60")] TwentySixty = 9,
		[Description("20/70")] TwentySeventy = 10,
		[Description("20/80")] TwentyEighty = 11,
		[Description("20/100")] TwentyOneHundred = 12,
		[Description("20/120")] TwentyOneHundredTwenty = 13,
		[Description("20/160")] TwentyOneHundredSixty = 14,
		[Description("20/200")] TwentyTwoHundred = 15,
		[Description("20/400")] TwentyFourHundred = 16,
		[Description("20/13")] TwentyThirteen = 17
	}
}
