/*
 * Holds the arguments for an appointment search: a start date and end date, both marked required,
 * and an optional minimum update date. Unlike ScheduleSearchArgs, it derives from the non-paged
 * base.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class ApptSchedulingSearchArgs : SearchArgsBase
	{
		[PropertyDescription(Label = "Start Date", Required = true)]
		public DateTime? StartDate { get; set; }

		[PropertyDescription(Label = "End Date", Required = true)]
		public DateTime? EndDate { get; set; }

		[PropertyDescription(Label = "Minimum Update Date")]
		public DateTime? UpdateDate { get; set; }
	}
}
