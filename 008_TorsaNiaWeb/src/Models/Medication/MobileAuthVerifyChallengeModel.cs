/*
 * Result of a mobile verification challenge: its ChallengeStatus plus the user's devices.
 */
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MobileAuthVerifyChallengeModel : ModelBase
	{
		[PropertyDescription(Label = "Status")]
		public ChallengeStatus Status { get; set; }
		/// <summary>
		/// Initialized empty so a result built without devices still holds a non-null list.
		/// </summary>
		[PropertyDescription(Label = "Devices")]
		[TypeScriptCodeGenReference("MobileAuthDevice", "")]
		public List<MobileAuthDevice> Devices { get; set; } = new List<MobileAuthDevice>();
	}
}
