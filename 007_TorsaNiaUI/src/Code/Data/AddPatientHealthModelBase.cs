/*
 * Holds the three inputs for attaching a health resource to an encounter note: the note's id, the
 * note's row version and the resource id. Each property has a private backing field. Its setter
 * stores the value and passes it to OnPropertyChanged, inherited from ModelBase, only when it
 * differs from the stored one, so reassigning the same value raises nothing.
 */
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class AddPatientHealthModelBase : ModelBase
	{
		private int? _encounterNoteId;
		/// <summary>
		/// Kept as a string and compared with the string != operator, which compares contents, so a
		/// different string instance with equal text counts as unchanged.
		/// </summary>
		private string _encounterNoteRowVersion;
		private int? _healthResourceId;

		/// <summary>
		/// Required rejects null here, so a model that never had this id set fails DataAnnotations
		/// validation; any integer, including 0, passes.
		/// </summary>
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
				// Lifted comparison on int?: null against null counts as equal, while null against
				// 5 counts as a change.
				if (value != _encounterNoteId)
				{
					_encounterNoteId = value;
					OnPropertyChanged(value, nameof(EncounterNoteId));
				}
			}
		}

		[Required(ErrorMessage = "Encounter Note Row Version is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 0,
			Scale = 0,
			Label = "Encounter Note Row Version",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Row Version")]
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

		[Required(ErrorMessage = "Health Resource Id is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 0,
			Scale = 0,
			Label = "Health Resource Id",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Health Resource Id")]
		public virtual int? HealthResourceId 
		{
			get { return _healthResourceId; }
			set
			{
				if (value != _healthResourceId)
				{
					_healthResourceId = value;
					OnPropertyChanged(value, nameof(HealthResourceId));
				}
			}
		}
	}
}
