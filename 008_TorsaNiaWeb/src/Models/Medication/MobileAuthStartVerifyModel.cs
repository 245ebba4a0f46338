/*
 * Input that starts verification for one mobile device, naming the mobile username and device id,
 * both marked required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthStartVerifyModel : ModelBase
	{
		[PropertyDescription(Label = "Mobile Username", Required = true)]
		public string MobileUserName { get; set; }

		[PropertyDescription(Label = "Device Id", Required = true)]
		public string DeviceId { get; set; } 
	}
}
