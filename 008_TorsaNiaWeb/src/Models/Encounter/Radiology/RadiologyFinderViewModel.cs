/*
 * Builds a display model of one radiology request from a RadiologyFinderView. The constructor
 * copies the view's matching properties through Mapper, except HasNotes, which arrives as text and
 * is turned into a bool by hand. The sanitizer passed in is kept for NoteAsHtml, which turns the
 * raw Note into HTML each time it is read. The parameterless constructor leaves every property at
 * its default.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Data;
using System;
using System.Collections.Generic;
using TorsaNia.Common.BLL.Util.Html;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
	[TypeScriptCodeGen]
	public class RadiologyFinderViewModel
	{
		/// <summary>
		/// Used only by NoteAsHtml. It is readonly and assigned only in the two-argument
		/// constructor, so an instance made with the parameterless constructor never has one.
		/// </summary>
		private readonly ISanitizer sanitizer;

		public RadiologyFinderViewModel() { }

		public RadiologyFinderViewModel(RadiologyFinderView view, ISanitizer sanitizer)
		{
			this.sanitizer = sanitizer;

			// HasNotes is left out because the view holds it as a string while this model holds a
			// bool; it is converted just below instead.
			Mapper.MapAllExcept(this, view, default(MapDirection), new List<string> {"HasNotes"});

			// Null or empty text counts as no notes.
			if (string.IsNullOrEmpty(view.HasNotes))
			{
				HasNotes = false;
			}
			else
			{
				// Only a single "y", in either case, gives true. For example, "Y" and "y" give
				// true, while "N", "yes" or any other text give false.
				HasNotes = (view.HasNotes.ToLower() == "y" ? true : false);
			}
		}

		#region RadPatientRequest View Properties

		[PropertyDescription(Label = "Radiology Id")]
		public int? RadiologyId { get; set; }

		[PropertyDescription(Label = "Patient Restricted")]
		public bool PatientRestricted { get; set; }

		[PropertyDescription(Label = "Patient Id")]
		public int? PatientId { get; set; }

		[PropertyDescription(Label = "Ordering Provider Id")]
		public int? OrderingProviderId { get; set; }

        [PropertyDescription(Label = "Outside Provider Id")]
        public int? OutsideProviderId { get; set; }

		[PropertyDescription(Label = "Ordering User Id")]
		public int? OrderingUserId { get; set; }

		[PropertyDescription(Label = "Test Date")]
		public DateTime? TestDate { get; set; }

		/// <summary>
		/// Sits beside TestDate and carries the full field metadata (TEST_DATE, DateAndTime,
		/// required). Nothing in this class copies one of the two into the other.
		/// </summary>
		[PropertyDescription(
			MaxLength = -1,
			Required = true,
			FieldName = "TEST_DATE",
			LogicalFieldType = LogicalFieldType.DateAndTime,
			Reportable = true,
			Label = "Test Date/Time",
			Description = "The Test Date/Time for the Radiology.",
			Hint = "The Test Date/Time for the Radiology.")]
		public DateTime? TestDate_DateAndTime { get; set; }

		[PropertyDescription(Label = "Description")]
		public string Description { get; set; }

		[PropertyDescription(Label = "Code")]
		public string Code { get; set; }

		[PropertyDescription(Label = "Input Code")]
		public string InputCode { get; set; }

		[PropertyDescription(Label = "Last Name")]
		public string PatientLastName { get; set; }

		[PropertyDescription(Label = "First Name")]
		public string PatientFirstName { get; set; }

		[PropertyDescription(
			Label = "Patient",
			Description = "Patient Name.",
			Hint = "Patient Name.")]
		public string PatientDisplayName { get; set; }

		[PropertyDescription(Label = "Ordering Provider")]
		public string OrderingProviderDisplayName { get; set; }

		[PropertyDescription(
			Label = "Diagnoses",
			Hint = "The Diagnoses associated with the Radiology.")]
		public string Diagnosis { get; set; }

		[PropertyDescription(Label = "Completed By")]
		public string CompletedBy { get; set; }

		[PropertyDescription(Label = "Completed Date")]
		public DateTime? CompletedDate { get; set; }

		[PropertyDescription(Label = "Request Status")]
		public RadRequestStatus? RequestStatus { get; set; }

		[PropertyDescription(
			Label = "Notes",
			Hint = "Whether the Radiology has Notes.")]
		public bool HasNotes { get; set; }

		[PropertyDescription(Label = "Note")]
		public string Note { get; set; }

		/// <summary>
		/// Computed on every read, never stored, and it needs the sanitizer from the two-argument
		/// constructor. Line breaks become &lt;br/&gt; first, and the result then goes through the
		/// sanitizer, so the sanitizer sees the inserted tags. Only the exact Environment.NewLine
		/// sequence is replaced: on Windows "a\r\nb" becomes "a&lt;br/&gt;b", while a lone "\n" is
		/// left as is. A null or empty Note is passed on as "".
		/// </summary>
		[PropertyDescription(Label = "Note as HTML")]
		public string NoteAsHtml => sanitizer.Sanitize(string.IsNullOrEmpty(Note) ? "" : Note.Replace(Environment.NewLine, "<br/>"));

		[PropertyDescription(Label = "Encounter Date")]
		public DateTime? EncounterDate { get; set; }

		[PropertyDescription(Label = "Bill Status")]
		public BillStatus? BillStatus { get; set; }

		[PropertyDescription(Label = "Short Description")]
		public string ShortDescription { get; set; }

		/// <summary>
		/// Unlike HasNotes, this stays text and gets no Y/N conversion in the constructor.
		/// </summary>
		[PropertyDescription(
			Label = "Images",
			Hint = "Whether the Radiology has images")]
		public string HasImages { get; set; }

		[PropertyDescription(
			Label = "Signoff Status",
			Description = "Information regarding the status of the signoff/cosign if any.",
			Hint = "Information regarding the status of the signoff/cosign if any.")]
		public string SignOffStatus { get; set; }

		[PropertyDescription(
			Label = "Result Status",
			Hint = "Result Status")]
		public string RadResultStatus { get; set; }

		[PropertyDescription(Label = "Date Of Birth")]
		public DateTime? DateOfBirth { get; set; }

		[PropertyDescription(Label = "Institution Id")]
		public string Institutionid { get; set; }

		#endregion
	}
}
