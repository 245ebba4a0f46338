/*
 * Lists temperature measurement sites with display text, explicitly numbered 0 to 5 in
 * alphabetical order of that text.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public enum TemperatureSite
	{
		[Description ("Axillary")]	Axillary = 0,
		[Description ("Non-invasive thermometer")]	NonInvasiveThermometer = 1,
		[Description ("Oral")]	Oral = 2,
		[Description ("Rectal")]	Rectal = 3,
		[Description ("Temporal")]	Temporal = 4,
		[Description ("Tympanic")]	Tympanic = 5
	}
}
