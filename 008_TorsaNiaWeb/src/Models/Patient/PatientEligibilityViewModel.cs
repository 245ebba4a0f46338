/*
 * Display row for one patient eligibility, filled only from a PatientEligibilityView. It combines
 * the eligibility's id, name, dates, note and active flag with its plan name. The sole constructor
 * needs a view, so the class has no parameterless constructor.
 */
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Patient;

namespace TorsaNia.Web.Models.Patient
{
	[TypeScriptCodeGen]
	public class PatientEligibilityViewModel
	{
		[PropertyDescription(Label = "Patient Eligibility Id")]
		public int? PatientEligibilityId { get; set; }

		[PropertyDescription(Label = "Patient Id")]
		public int? PatientId { get; set; }

		[PropertyDescription(Label = "Elig. Name")]
		public string EligName { get; set; }

		/// <summary>
		/// Effective and expiration dates are nullable and copied as they are; this class enforces
		/// no order between them.
		/// </summary>
		[PropertyDescription(Label = "Effective Date")]
		public DateTime? EffectiveDate { get; set; }

		[PropertyDescription(Label = "Expiration Date")]
		public DateTime? ExpirationDate { get; set; }

		[PropertyDescription(Label = "Eligibility Id")]
		public int? EligibilityId { get; set; }

		[PropertyDescription(Label = "Elig. Note")]
		public string EligNote { get; set; }

		[PropertyDescription(Label = "Elig. Active")]
		public bool? EligActive { get; set; }

		[PropertyDescription(Label = "Plan Name")]
		public string PlanName { get; set; }
		/// <summary>
		/// Copies nine values straight from the view with no checks, and a null view throws at the
		/// first read.
		/// </summary>
		public PatientEligibilityViewModel(PatientEligibilityView view)
		{
			PatientEligibilityId = view.PatientEligibilityId;
			PatientId = view.PatientId;
			EffectiveDate = view.EffectiveDate;
			ExpirationDate = view.ExpirationDate;
			EligibilityId = view.EligibilityId;
			EligName = view.EligName;
			EligNote = view.EligNote;
			EligActive = view.EligActive;
			PlanName = view.PlanName;
		}

	}
}
