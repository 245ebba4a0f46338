/*
 * Lists two user gender values with display text, numbered 0 and 1.
 */
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
	public enum UserGender
	{
		[Description ("Male")]	Male = 0,
		[Description ("Female")]	Female = 1
	}
}
