/*
 * Carries the input for adding or updating a PPD/TB record within an encounter note. It derives
 * from BaseSimple and implements IEncounterServiceArgs and IValidation. The encounter note id, the
 * note's row version, the patient and the TB information type are marked Required, and every other
 * field is optional. The test and result moments are each split into separate nullable date and
 * time values.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Immunization
{
	public class AddUpdatePpdArg : BaseSimple, IEncounterServiceArgs, IValidation
	{
		[PropertyDescription(Label = "Encounter Note Id", Required = true)]
		public int? EncounterNoteId { get; set; }

		/// <summary>
		/// The encounter note's row version, kept apart from the RowVersion property below; both
		/// are strings.
		/// </summary>
		[PropertyDescription(Label = "ChartNote Row Version", Required = true)]
		public String EncounterNoteRowVersion { get; set; }

		[PropertyDescription(Label = "Row Version", Required = false)]
		public string RowVersion { get; set; }

		[PropertyDescription(Label = "Test Date", Required = false)]
		public DateTime? TestDate { get; set; }

		/// <summary>
		/// TestDate and TestTime are independent nullable values, so either can be set without the
		/// other.
		/// </summary>
		[PropertyDescription(Label = "Test Time", Required = false)]
		public DateTime? TestTime { get; set; }

		[PropertyDescription(Label = "Induration", Required = false)]
		public decimal? Induration { get; set; }

		[PropertyDescription(Label = "Result Date", Required = false)]
		public DateTime? ResultDate { get; set; }

		[PropertyDescription(Label = "Result Time", Required = false)]
		public DateTime? ResultTime { get; set; }

		[PropertyDescription(Label = "PPD Result", Required = false)]
		public PPDResult? PpdResult { get; set; }

		/// <summary>
		/// ReadBy holds an id and ReadByName a name, and both can be set independently.
		/// </summary>
		[PropertyDescription(Label = "Read By ID", Required = false)]
		public int? ReadBy { get; set; }

		[PropertyDescription(Label = "Read By", Required = false)]
		public string ReadByName { get; set; }

		[PropertyDescription(Label = "Step Number", Required = false)]
		public int? StepNumber { get; set; }

		/// <summary>
		/// Nullable and not Required, unlike the note and patient ids.
		/// </summary>
		[PropertyDescription(Label = "Imm TB Info ID", Required = false)]
		public int? ImmTbInfoId { get; set; }

		[PropertyDescription(Label = "Patient", Required = true)]
		public int? PatientId { get; set; }

		/// <summary>
		/// Required like PatientId, and nullable so an unset enum stays null instead of taking its
		/// zero member.
		/// </summary>
		[PropertyDescription(Label = "TB Information Type", Required = true)]
		public ImmTbInfoType? ImmTbInfoType { get; set; }

		[PropertyDescription(Label = "Start Date", Required = false)]
		public DateTime? InhStartDate { get; set; }

		[PropertyDescription(Label = "Note", Required = false)]
		public string Note { get; set; }

		[PropertyDescription(Label = "Reason", Required = false)]
		public string Reason { get; set; }

		[PropertyDescription(Label = "Dose", Required = false)]
		public string Dose { get; set; }

		[PropertyDescription(Label = "Units", Required = false)]
		public string Units { get; set; }

		[PropertyDescription(Label = "Route", Required = false)]
		public string Route { get; set; }

		[PropertyDescription(Label = "Site", Required = false)]
		public string Site { get; set; }

		[PropertyDescription(Label = "Manufacturer", Required = false)]
		public string Manufacturer { get; set; }

		[PropertyDescription(Label = "Lot", Required = false)]
		public string Lot { get; set; }

		[PropertyDescription(Label = "Expiration Date", Required = false)]
		public DateTime? ExpirationDate { get; set; }
	}
}
