/*
 * Request to deactivate a patient outside medication, carrying the record id, reason and row
 * version, plus optional encounter note details. Validation adds one cross-field rule on top of
 * the base checks.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class OutsideMedDeactivateModel : BaseSimple
	{
		[PropertyDescription(Label = "Patient Outside Medication Id", Required = true)]
		public int? PatientOutsideMedicationId { get; set; }

		[PropertyDescription(Label = "Reason", Required = true)]
		public string DeactivateReason { get; set; }

		[PropertyDescription(Label = "RowVersion", Required=true)]
		public string RowVersion { get; set; }

		[PropertyDescription(Label = "Encounter Note Id")]
		public int? EncounterNoteId { get; set; }

		[PropertyDescription(Label = "Encounter Note Row Version")]
		public string EncounterNoteRowVersion { get; set; }

		[PropertyDescription(Label = "Update Encounter Note", Required=true)]
		public bool? UpdateEncounterNote { get; set; }

		protected override bool InternalValidate()
		{
			base.InternalValidate();

			// When UpdateEncounterNote is true, both EncounterNoteId and a non-empty
			// EncounterNoteRowVersion are required; false or null skips the check. Example: true
			// with id 12 and an empty version adds one error.
			if (UpdateEncounterNote == true && (
				EncounterNoteId == null || string.IsNullOrEmpty(EncounterNoteRowVersion)))
			{
                base.ValidationErrors.Add(new BaseValidationError("Encounter Note Id and EncounterNoteRowVersion are required."));
			}

			// Validity is read from the error list, which holds any errors the base added as well
			// as this one.
			return ValidationErrors.Count == 0;
		}
	}
}
