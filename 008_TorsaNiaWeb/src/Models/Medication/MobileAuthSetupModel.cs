/*
 * Holds a user's mobile authentication setup: the mobile username, a device name, whether the user
 * has been verified, and the known devices.
 */
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthSetupModel : ModelBase
	{
		[PropertyDescription(Label = "Mobile Username")]
		public string MobileUserName { get; set; }

		[PropertyDescription(Label = "Device Name")]
		public string DeviceName { get; set; }

		/// <summary>
		/// The internal setter lets only code in this assembly set the flag; other code can only
		/// read it.
		/// </summary>
		[PropertyDescription(Label = "User Has Been Verified", Required=false)]
		public bool UserHasBeenVerified { get; internal set; }

		/// <summary>
		/// Starts as an empty list, so readers need no null check unless a caller assigns null.
		/// </summary>
		[PropertyDescription(Label = "Devices")]
		[TypeScriptCodeGenReference("MobileAuthDevice", "")]
		public List<MobileAuthDevice> Devices { get; set; } = new List<MobileAuthDevice>();
	}
}
