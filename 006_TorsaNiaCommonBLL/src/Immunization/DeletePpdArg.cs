/*
 * Identifies a PPD record to delete within an encounter note. All four fields are Required: the
 * note id, the note's row version, the PPD record id and that record's own row version.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Immunization
{
	public class DeletePpdArg : BaseSimple, IEncounterServiceArgs, IValidation
	{
		[PropertyDescription(Label = "Encounter Note Id", Required = true)]
		public int? EncounterNoteId { get; set; }

		[PropertyDescription(Label = "Row Version", Required = true)]
		public String EncounterNoteRowVersion { get; set; }

		[PropertyDescription(Label = "Ppd Id", Required = true)]
		public int? ImmTbInfoId { get; set; }

		[PropertyDescription(Label = "Row Version", Required = true)]
		public string RowVersion { get; set; }
	}
}
