/*
 * Describes one mobile authentication device by id and display name; the setup and
 * verify-challenge models return lists of it.
 */
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthDevice : ModelBase
	{
		[PropertyDescription(Label = "Device Id")]
		public string DeviceId { get; set; }

		[PropertyDescription(Label = "Device Name")]
		public string Name { get; set; }
	}
}
