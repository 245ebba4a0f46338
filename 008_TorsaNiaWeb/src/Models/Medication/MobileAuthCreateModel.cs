/*
 * Input for registering a mobile authentication device, with the device name and the verify token
 * both marked required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthCreateModel : ModelBase
	{
		[PropertyDescription(Label = "Device Name", Required = true)]
		public string DeviceName { get; set; }
		[PropertyDescription(Label = "Verify Token", Required = true)]
		public string VerifyToken { get; set; }
	}
}
