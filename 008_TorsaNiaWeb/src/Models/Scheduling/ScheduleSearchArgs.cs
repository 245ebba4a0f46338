/*
 * Holds the arguments for a paged schedule search: a required date window, an optional minimum
 * update date and a list of division ids. When no other order is given, results sort by
 * SCHEDULE_ID.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class ScheduleSearchArgs : PagedSearchArgsBase
	{
		[PropertyDescription(Label = "Start Date", Required = true)]
		public DateTime? StartDate { get; set; }

		[PropertyDescription(Label = "End Date", Required = true)]
		public DateTime? EndDate { get; set; }

		[PropertyDescription(Label = "Minimum Update Date")]
		public DateTime? UpdateDate { get; set; }

		[PropertyDescription(Label = "Division Access Ids")]
		public List<int> DivisionAccessIds { get; set; } = new List<int>();

		/// <summary>
		/// UniqueField is written as ScheduleId, which is a different form from the sort field name
		/// SCHEDULE_ID below.
		/// </summary>
		public override string UniqueField => "ScheduleId";

		protected override SortFields DefaultSortOrder => new SortFields(new SortField("SCHEDULE_ID"));
	}
}
