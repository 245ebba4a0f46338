/*
 * Search arguments for paging through one patient's encounters. Rows are keyed on the encounter
 * id, and the default sort is by encounter date, newest first.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
	public class EncounterFinderViewSearchArgs : PagedSearchArgsBase
	{
		public override string UniqueField { get { return "ENCOUNTER_ID"; } }
		protected override SortFields DefaultSortOrder { get { return new SortFields(new SortField("ENCOUNTER_DATE") { SortDirection = SortDirection.descending_sort }); } }

		/// <summary>
		/// PatientId is marked as required through its description, but its type still allows null.
		/// </summary>
		[PropertyDescription(typeof(EncounterBLL), "PatientId", Required = true)]
		public int? PatientId { get; set; }
	}
}
