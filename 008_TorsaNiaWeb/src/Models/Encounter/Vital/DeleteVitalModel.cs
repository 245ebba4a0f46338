/*
 * Carries the note id, row version and vital id for removing one vital from an encounter note, and
 * copies them into a DeleteVitalArg.
 */
using System;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Vital;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Vital
{
	[TypeScriptCodeGen]
	[CoverageExcludeAttribute]
	public class DeleteVitalModel : ModelBase
	{
		[PropertyDescription(Label = "Encounter Note Id", Required = true)]
		public Nullable<int> EncounterNoteId { get; set; }

		[PropertyDescription(Label = "Row Version", Required = true)]
		public String EncounterNoteRowVersion { get; set; }

		[PropertyDescription(Label = "Vital Id", Required = true)]
		public Nullable<int> VitalId { get; set; }

		/// <summary>
		/// Copies the three properties unchanged. Nulls pass through even though each property is
		/// marked Required.
		/// </summary>
		public DeleteVitalArg ToDeleteVitalArg()
		{
			return new DeleteVitalArg { EncounterNoteId = EncounterNoteId, EncounterNoteRowVersion = EncounterNoteRowVersion, VitalId = VitalId };
		}
	}
}
