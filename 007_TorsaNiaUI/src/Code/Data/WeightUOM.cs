/*
 * Lists the weight units lbs and kg, numbered 0 and 1, displayed with a trailing period.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum WeightUOM
	{
		[Description ("lbs.")]	lbs = 0,
		[Description ("kg.")]	kg = 1
	}
}
