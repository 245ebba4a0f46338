/*
 * Collects the filters for a patient's procedures and hands them on as PatientProcedureSearchArgs
 * through ToArgs, which copies the three ids as they are. It derives from ModelBase rather than a
 * paged base, so it carries no paging or sort order.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
	/// <summary>
	/// Search arguments for a patient's procedures, optionally of one encounter or injury.
	/// </summary>
	[TypeScriptCodeGen]
	public class PatientProcedureSearchArgsModel : ModelBase
	{
		[PropertyDescription(Label = "Patient Id", Required = true)]
		public int? PatientId { get; set; }

		[PropertyDescription(Label = "Encounter Id")]
		public int? EncounterId { get; set; }

		[PropertyDescription(Label = "Patient Injury Id")]
		public int? PatientInjuryId { get; set; }

		public PatientProcedureSearchArgs ToArgs()
		{
			return new PatientProcedureSearchArgs()
			{
				PatientId = PatientId,
				EncounterId = EncounterId,
				PatientInjuryId = PatientInjuryId
			};
		}
	}
}
