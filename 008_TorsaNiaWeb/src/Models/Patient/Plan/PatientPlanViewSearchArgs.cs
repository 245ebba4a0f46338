/*
 * Unpaged search arguments for a patient's plans, optionally narrowed to one plan and to a plan
 * date.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient.Plan
{
	[TypeScriptCodeGen]
	public class PatientPlanViewSearchArgs : SearchArgsBase
	{
		[PropertyDescription(typeof(PatientPlanBLL), nameof(PatientId))]
		public int? PatientId { get; set; }

		[PropertyDescription(typeof(PatientPlanBLL), nameof(PatientPlanId))]
		public int? PatientPlanId { get; set; }

		[PropertyDescription(Label = "Plan Date")]
		public DateTime? DateForPatientPlans { get; set; }

		/// <summary>
		/// Defaults to false, so an instance never given Active holds false rather than an unset
		/// value.
		/// </summary>
		[PropertyDescription(Label = "Active")]
		public bool Active { get; set; } = false;
	}
}
