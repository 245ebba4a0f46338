/*
 * Carries the input for adding or updating an immunization record. Each property is tagged with a
 * PropertyDescription label, and only the patient id and the date are marked Required. Both are
 * nullable, so an unset value stays null instead of becoming 0 or DateTime.MinValue.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Immunization
{
	public class AddUpdateOffSiteImmArg
	{
		[PropertyDescription(Label = "Patient Id", Required = true)]
		public int? PatientId { get; set; }

		[PropertyDescription(Label = "Immunization Id")]
		public int? ImmunizationId { get; set; }

		[PropertyDescription(Label = "Vaccine Type")]
		public ImmVaccineType? VaccineType { get; set; }

		/// <summary>
		/// Sits alongside VaccineType, and this class does not require that only one of the two is
		/// set.
		/// </summary>
		[PropertyDescription(Label = "Custom Vaccine Type")]
		public int? CustomVaccineTypeId { get; set; }

		[PropertyDescription(Label = "Vaccination Date", Required = true)]
		public DateTime? Date { get; set; }

		[PropertyDescription(Label = "Include In Compliance Check")]
		public Boolean IncludeInComplianceCheck { get; set; }

		[PropertyDescription(Label = "Verified")]
		public bool Verified { get; set; }

		[PropertyDescription(Label = "On-Site")]
		public bool OnSite { get; set; }

		[PropertyDescription(Label = "Dose Number")]
		public int? DoseNumber { get; set; }

		[PropertyDescription(Label = "Series Complete")]
		public bool? SeriesComplete { get; set; }

		[PropertyDescription(Label = "Note")]
		public string Note { get; set; }

		/// <summary>
		/// Held as a string, like the row versions on the PPD args.
		/// </summary>
		[PropertyDescription(Label = "Row Version")]
		public String RowVersion { get; set; }
	}
}
