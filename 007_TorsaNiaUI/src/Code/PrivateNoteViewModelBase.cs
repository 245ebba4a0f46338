/*
 * Holds one private note record: its own id, patient, optional encounter and division, note type,
 * note text, author and two timestamps, each in a nullable backing field behind a property. Each
 * setter stores a new value and calls the inherited OnPropertyChanged with that value and the
 * property name only when the value differs from the stored one. Assigning an equal value
 * therefore leaves the field untouched and raises nothing. Attributes on each property supply
 * labels, hints, DataAnnotations Required checks, and PropertyDescription metadata that links id
 * fields to a ParentTable name.
 */
using Newtonsoft.Json.Converters;
using Syncfusion.Blazor.Inputs;
using Syncfusion.Blazor.Layouts;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using TorsaNia.Shared;
using DevExpress.Blazor;

namespace TorsaNia.UI.Code
{
namespace Data
{
	/// <summary>
	/// The class sits in the nested namespace TorsaNia.UI.Code.Data. Every property is virtual, so
	/// an override that does not call the base setter also skips the change notification.
	/// </summary>
	public class PrivateNoteViewModelBase : ModelBase
	{
		private int? _privateNoteId;
		/// <summary>
		/// Required is stated twice. PropertyDescription carries Required = true as metadata, while
		/// the DataAnnotations [Required] below is what makes validation report the error message
		/// when the nullable value is null.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Private Note Id", Description = "Unique identifier for the Private Note Table", Hint = "Unique identifier for the Private Note Table", ParentTable = "")]
		[DisplayName("Private Note Id")]
		[Required(ErrorMessage = "Private Note Id is required")]

		public virtual int? PrivateNoteId 
		{
			get => _privateNoteId; 
			set
			{
				// This is a nullable-aware change test, traced here. Null to null fails both
				// clauses and raises nothing. 5 to null passes the first clause. Null to 5 passes
				// the second, because 5.Equals(null) is false. 5 to 5 fails both and raises
				// nothing.
				if ((value == null && _privateNoteId != null) || (value != null && !value.Equals(_privateNoteId)))
				{
					_privateNoteId = value;
					// The field is assigned before the call, so anything reacting to the
					// notification and reading the property sees the new value.
					OnPropertyChanged(value, nameof(PrivateNoteId));
				}
			}
		}

		private int? _patientId;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "Unique identifier of the patient", Hint = "Unique identifier of the patient", ParentTable = "PATIENT")]
		[DisplayName("Patient Id")]
		[Required(ErrorMessage = "Patient Id is required")]

		public virtual int? PatientId 
		{
			get => _patientId; 
			set
			{
				if ((value == null && _patientId != null) || (value != null && !value.Equals(_patientId)))
				{
					_patientId = value;
					OnPropertyChanged(value, nameof(PatientId));
				}
			}
		}

		private int? _encounterId;
		/// <summary>
		/// EncounterId has no [Required], so a note with no encounter passes validation, while
		/// EncounterDate below is still required.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "Optional, unique identifier of the encounter", Hint = "Optional, unique identifier of the encounter", ParentTable = "ENCOUNTER")]
		[DisplayName("Encounter Id")]
		public virtual int? EncounterId 
		{
			get => _encounterId; 
			set
			{
				if ((value == null && _encounterId != null) || (value != null && !value.Equals(_encounterId)))
				{
					_encounterId = value;
					OnPropertyChanged(value, nameof(EncounterId));
				}
			}
		}

		private DateTime? _encounterDate;
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Encounter Date", Description = "The date of the Encounter.", Hint = "The date of the Encounter.", ParentTable = "")]
		[DisplayName("Encounter Date")]
		[Required(ErrorMessage = "Encounter Date is required")]

		public virtual DateTime? EncounterDate 
		{
			get => _encounterDate; 
			set
			{
				// DateTime equality compares ticks. The same day with a different time of day
				// counts as a change, but equal ticks with a different Kind compare equal and
				// raise nothing.
				if ((value == null && _encounterDate != null) || (value != null && !value.Equals(_encounterDate)))
				{
					_encounterDate = value;
					OnPropertyChanged(value, nameof(EncounterDate));
				}
			}
		}

		private int? _divisionId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "Optional, unique identifier of the division", Hint = "Optional, unique identifier of the division", ParentTable = "DIVISION")]
		[DisplayName("Division Id")]
		public virtual int? DivisionId 
		{
			get => _divisionId; 
			set
			{
				if ((value == null && _divisionId != null) || (value != null && !value.Equals(_divisionId)))
				{
					_divisionId = value;
					OnPropertyChanged(value, nameof(DivisionId));
				}
			}
		}

		private string? _division;
		/// <summary>
		/// Division is display text that pairs with DivisionId. The two setters are independent, so
		/// changing DivisionId does not update this string.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "The Division associated with the Private Note.", ParentTable = "")]
		[DisplayName("Division")]
		public virtual string? Division 
		{
			get => _division; 
			set
			{
				// String != compares contents ordinally. An equal string held in a different
				// instance raises nothing, but null and an empty string count as different and do
				// raise a notification.
				if (value != _division)
				{
					_division = value;
					OnPropertyChanged(value, nameof(Division));
				}
			}
		}

		private int? _noteTypeId;
		/// <summary>
		/// The property is named NoteTypeId, but its label and ParentTable refer to the Private
		/// Note Type table. Bindings use the property name, not the label.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Private Note Type Id", Description = "Unique identifier of the Private Note Type", Hint = "Unique identifier of the Private Note Type", ParentTable = "PRIVATE_NOTE_TYPE")]
		[DisplayName("Private Note Type Id")]
		[Required(ErrorMessage = "Private Note Type Id is required")]

		public virtual int? NoteTypeId 
		{
			get => _noteTypeId; 
			set
			{
				if ((value == null && _noteTypeId != null) || (value != null && !value.Equals(_noteTypeId)))
				{
					_noteTypeId = value;
					OnPropertyChanged(value, nameof(NoteTypeId));
				}
			}
		}

		private string? _noteType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note Type", Description = "", Hint = "The type of Private Note.", ParentTable = "")]
		[DisplayName("Note Type")]
		public virtual string? NoteType 
		{
			get => _noteType; 
			set
			{
				if (value != _noteType)
				{
					_noteType = value;
					OnPropertyChanged(value, nameof(NoteType));
				}
			}
		}

		private string? _note;
		/// <summary>
		/// Note is optional: it has Required = false and no DataAnnotations [Required], so an empty
		/// or null note passes validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "Provider private note", Hint = "Provider private note", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string? Note 
		{
			get => _note; 
			set
			{
				if (value != _note)
				{
					_note = value;
					OnPropertyChanged(value, nameof(Note));
				}
			}
		}

		private int? _dravivelUserId;
		/// <summary>
		/// DravivelUserId identifies the note's author and is required. The DravivelUser string
		/// below holds that author for display under the label Create User.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User Id", Description = "Unique identifier of the author of the note", Hint = "Unique identifier of the author of the note", ParentTable = "DRAVIVEL_USER")]
		[DisplayName("Dravivel User Id")]
		[Required(ErrorMessage = "Dravivel User Id is required")]

		public virtual int? DravivelUserId 
		{
			get => _dravivelUserId; 
			set
			{
				if ((value == null && _dravivelUserId != null) || (value != null && !value.Equals(_dravivelUserId)))
				{
					_dravivelUserId = value;
					OnPropertyChanged(value, nameof(DravivelUserId));
				}
			}
		}

		private string? _dravivelUser;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "The author of the Private Note.", ParentTable = "")]
		[DisplayName("Create User")]
		public virtual string? DravivelUser 
		{
			get => _dravivelUser; 
			set
			{
				if (value != _dravivelUser)
				{
					_dravivelUser = value;
					OnPropertyChanged(value, nameof(DravivelUser));
				}
			}
		}

		private DateTime? _createDate;
		/// <summary>
		/// CreateDate and UpdateDate carry no [Required] and use LogicalFieldType.None, unlike
		/// EncounterDate, which is marked DateTime and required.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "The date the Private Note was created.", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate 
		{
			get => _createDate; 
			set
			{
				if ((value == null && _createDate != null) || (value != null && !value.Equals(_createDate)))
				{
					_createDate = value;
					OnPropertyChanged(value, nameof(CreateDate));
				}
			}
		}

		private DateTime? _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "The date the Private Note was last updated.", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate 
		{
			get => _updateDate; 
			set
			{
				// This uses the same change test as the other DateTime? setter, so clearing
				// UpdateDate to null raises a notification only if it previously held a value.
				if ((value == null && _updateDate != null) || (value != null && !value.Equals(_updateDate)))
				{
					_updateDate = value;
					OnPropertyChanged(value, nameof(UpdateDate));
				}
			}
		}
	}
}
}
