/*
 * Flattens one encounter finder row into a labelled web model: the constructor copies the
 * encounter fields, then the appointment and chart fields, from the business-layer view. There is
 * no parameterless constructor, so the model is only built from a view. Most values pass through
 * unchanged and stay nullable, so a missing date, id or status stays null rather than taking a
 * default.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
	public class EncounterFinderViewModel : ModelBase
	{
		public EncounterFinderViewModel(SelveMex.Common.BLL.Encounter.EncounterFinderView view)
		{
			EncounterId = view.EncounterId;
			EncounterType = view.EncounterType;
			EncounterDate = view.EncounterDate;
			ProviderName = view.ProviderName;
			DivisionName = view.DivisionName;
			// The view's EncounterReasons value lands in ReasonForEncounter; the names differ, but
			// the string is copied as is.
			ReasonForEncounter = view.EncounterReasons;
			Note = view.Note;
			SignOffStatus = view.SignOffStatus;
			// Active is the one value made non-nullable: a null in the view becomes false through
			// GetValueOrDefault, so an unknown state shows as inactive.
			Active = view.Active.GetValueOrDefault();

			ApptId = view.AppointmentId;
			ApptStatus = view.ApptStatus;
			// ApptType takes the view's text form of the appointment type, while ApptStatus keeps
			// the enum.
			ApptType = view.AppointmentTypeText;
			CheckOut = view.CheckOut;
			EncounterTag = view.EncounterTagName;
			ExamOut = view.ExamOut;
			LastAddendumDate = view.LastAddendumDate;
			ProviderOfRecord = view.ProviderOfRecordName;
			PublishedToPortal = view.PublishedToPortal;
			Template = view.ChartTemplateName;
		}

		[PropertyDescription(Label = "EncounterId")]
		public int? EncounterId { get; set; }

		[PropertyDescription(Label = "Encounter Type")]
		public EncounterType? EncounterType { get; set; }

		[PropertyDescription(Label = "Encounter Date")]
		public DateTime? EncounterDate { get; set; }

		[PropertyDescription(Label = "Provider Name")]
		public string ProviderName { get; set; }

		[PropertyDescription(Label = "Division Name")]
		public string DivisionName { get; set; }

		[PropertyDescription(Label = "Reason For Encounter")]
		public string ReasonForEncounter { get; set; }

		[PropertyDescription(Label = "Note")]
		public string Note { get; set; }

		[PropertyDescription(Label = "Sign Off Status")]
		public string SignOffStatus { get; set; }

		[PropertyDescription(Label = "Active")]
		public bool Active { get; set; }

		[PropertyDescription(Label = "Appt. ID")]
		public int? ApptId { get; set; }

		[PropertyDescription(Label = "Appt. Status")]
		public AppointmentStatus? ApptStatus { get; set; }

		[PropertyDescription(Label = "Appt. Type")]
		public string ApptType { get; set; }

		[PropertyDescription(Label = "Check Out")]
		public DateTime? CheckOut { get; set; }

		[PropertyDescription(Label = "Encounter Tag")]
		public string EncounterTag { get; set; }

		[PropertyDescription(Label = "Exam Out")]
		public DateTime? ExamOut { get; set; }

		[PropertyDescription(Label = "Last Addendum Date")]
		public DateTime? LastAddendumDate { get; set; }

		[PropertyDescription(Label = "Provider of Record")]
		public string ProviderOfRecord { get; set; }

		/// <summary>
		/// Kept as a string and copied from the view without conversion.
		/// </summary>
		[PropertyDescription(Label = "Published To Portal")]
		public string PublishedToPortal { get; set; }

		[PropertyDescription(Label = "Template")]
		public string Template { get; set; }
	}
}
