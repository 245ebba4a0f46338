/*
 * Holds what identifies a patient health entry to remove: the encounter note id and row version,
 * plus the entry's own EncounterPatientHealthId. Its shape and setter pattern match the add model,
 * except that the third field names an existing entry rather than a health resource. The row
 * version also carries the shorter label "Row Version".
 */
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class DeletePatientHealthModelBase : ModelBase
	{
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private int? _encounterPatientHealthId;

		[Required(ErrorMessage = "Encounter Note Id is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 0,
			Scale = 0,
			Label = "Encounter Note Id",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId 
		{
			get { return _encounterNoteId; }
			set
			{
				if (value != _encounterNoteId)
				{
					_encounterNoteId = value;
					OnPropertyChanged(value, nameof(EncounterNoteId));
				}
			}
		}

		/// <summary>
		/// For a string, Required also rejects an empty or whitespace-only value by default, so a
		/// row version of "" fails just as null does.
		/// </summary>
		[Required(ErrorMessage = "Row Version is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 0,
			Scale = 0,
			Label = "Row Version",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Row Version")]
		public virtual string EncounterNoteRowVersion 
		{
			get { return _encounterNoteRowVersion; }
			set
			{
				if (value != _encounterNoteRowVersion)
				{
					_encounterNoteRowVersion = value;
					OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
				}
			}
		}

		/// <summary>
		/// The id of the entry itself, not of the note; both this and the note id must be set for
		/// validation to pass.
		/// </summary>
		[Required(ErrorMessage = "Encounter Patient Health Id is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 0,
			Scale = 0,
			Label = "Encounter Patient Health Id",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Patient Health Id")]
		public virtual int? EncounterPatientHealthId 
		{
			get { return _encounterPatientHealthId; }
			set
			{
				// Setting the same id twice raises a notification only for the first change, for
				// example null to 7; the repeat of 7 to 7 is skipped.
				if (value != _encounterPatientHealthId)
				{
					_encounterPatientHealthId = value;
					OnPropertyChanged(value, nameof(EncounterPatientHealthId));
				}
			}
		}
	}
}
