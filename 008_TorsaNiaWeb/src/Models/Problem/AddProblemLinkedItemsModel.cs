/*
 * Carries one request to link a list of item ids, all of a single linked item type, to one patient
 * problem. The class holds data only and does no mapping itself.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class AddProblemLinkedItemsModel : ModelBase
	{
		[PropertyDescription(Label = "Linked Item Type")]
		public ProblemLinkedItemType LinkedItemType { get; set; }

		[PropertyDescription(Label = "Patient Problem Id")]
		public int PatientProblemId { get; set; }

		[PropertyDescription(Label = "Linked Ids")]
		public List<int> IdsToLink { get; set; }
	}
}
