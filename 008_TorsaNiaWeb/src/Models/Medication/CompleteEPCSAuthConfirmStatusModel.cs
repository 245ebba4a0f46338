/*
 * Wraps a ChallengeStatus for return to the client; the parameterless constructor leaves Status at
 * its default and the other copies the given value.
 */
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class CompleteEPCSAuthConfirmStatusModel : ModelBase
	{
		public CompleteEPCSAuthConfirmStatusModel()
		{ }

		public CompleteEPCSAuthConfirmStatusModel(ChallengeStatus status)
		{
			Status = status;
		}
		[PropertyDescription(Label = "Status")]
		public ChallengeStatus Status { get; set; }
	}
}
