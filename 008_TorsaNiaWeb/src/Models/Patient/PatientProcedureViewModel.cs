/*
 * Shapes one procedure of a patient for the web layer. The constructor copies each value by hand
 * from a PatientProcedureView rather than through Mapper, and only HasNote changes on the way,
 * from a nullable bool to a plain bool.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
	[TypeScriptCodeGen]
	public class PatientProcedureViewModel : ModelBase
	{
		/// <summary>
		/// Leaves HasNote false and every other property null.
		/// </summary>
		public PatientProcedureViewModel()
		{
		}

		public PatientProcedureViewModel(PatientProcedureView view)
		{
			// Nothing maps these values automatically, so a property added to both the view and
			// the model must also be copied here.
			ProcedureId = view.ProcedureId;
			PatientId = view.PatientId;
			EncounterId = view.EncounterId;
			EncounterDate = view.EncounterDate;
			EncounterProviderDisplayName = view.EncounterProviderDisplayName;
			Description = view.Description;
			Code = view.Code;
			Units = view.Units;
			Modifiers = view.Modifiers;
			// A null on the view becomes false, so the model never holds null here: null gives
			// false, true gives true, and false gives false.
			HasNote = view.HasNote.GetValueOrDefault();
			OrderUserDisplayName = view.OrderUserDisplayName;
			SignOffStatus = view.SignOffStatus;
		}

		[PropertyDescription(Label = "Procedure Id")]
		public int? ProcedureId { get; set; }

		[PropertyDescription(Label = "Patient Id")]
		public int? PatientId { get; set; }

		[PropertyDescription(Label = "Encounter Id")]
		public int? EncounterId { get; set; }

		[PropertyDescription(Label = "Encounter Date")]
		public DateTime? EncounterDate { get; set; }

		/// <summary>
		/// The label differs from the property name here, as it does for OrderUserDisplayName
		/// (Ordered By) and HasNote (Note).
		/// </summary>
		[PropertyDescription(Label = "Provider")]
		public string EncounterProviderDisplayName { get; set; }

		[PropertyDescription(Label = "Description")]
		public string Description { get; set; }

		[PropertyDescription(Label = "Code")]
		public string Code { get; set; }

		[PropertyDescription(Label = "Units")]
		public int? Units { get; set; }

		[PropertyDescription(Label = "Modifiers")]
		public string Modifiers { get; set; }

		[PropertyDescription(Label = "Note")]
		public bool HasNote { get; set; }

		[PropertyDescription(Label = "Ordered By")]
		public string OrderUserDisplayName { get; set; }

		[PropertyDescription(Label = "Sign Off Status")]
		public string SignOffStatus { get; set; }
	}
}
