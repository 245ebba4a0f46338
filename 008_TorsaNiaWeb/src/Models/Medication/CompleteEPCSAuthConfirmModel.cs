/*
 * Carries the answer that finishes a started authorize process: the Id returned by the start step,
 * the Authorize flag, and a reason used when deauthorizing.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class CompleteEPCSAuthConfirmModel : ModelBase
	{
		[PropertyDescription(Label = "The Id returned from the start authorize process.", Required=true)]
		public string Id { get; set; }
		[PropertyDescription(Label = "Authorize")]
		public bool Authorize { get; set; }
		[PropertyDescription(Label = "Deauthorize Reason")]
		public string DeAuthorizeReason { get; set; }
	}
}
