/*
 * Update input for mobile authentication setup, carrying only the required device name.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthSetupUpdateModel : ModelBase
	{
		[PropertyDescription(Label = "Device Name", Required = true)]
		public string DeviceName { get; set; }
	}
}
