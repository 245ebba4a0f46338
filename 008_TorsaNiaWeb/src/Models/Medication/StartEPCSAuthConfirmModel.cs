/*
 * Input that begins an EPCS authorization confirmation, naming the initiator's credential, the
 * confirming user and the target user, all marked required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class StartEPCSAuthConfirmModel : ModelBase
	{
		[PropertyDescription(Label = "Initiator Credential", Required = true)]
		public string InitiatorCredential { get; set; }
		[PropertyDescription(Label = "Confirming User Id", Required = true)]
		public int? ConfirmingUserId { get; set; }
		[PropertyDescription(Label = "Target User Id", Required = true)]
		public int? TargetUserId { get; set; }
	}
}
