/*
 * Holds a request to discontinue a medication order as change-tracked properties over private
 * fields, with attributes giving labels, required flags and length limits for validation and
 * display. Each setter stores a value only when it differs from the current one. It then passes
 * the new value and the property's name to OnPropertyChanged, inherited from ModelBase. Assigning
 * the value a property already holds stores nothing and makes no call. No setter reads another
 * property, so they may be set in any order.
 */
using System;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{

	/// <summary>
	/// The model from which you can POST a request to discontinue a Medication.
	/// </summary>
	public class MedDiscontinueModelBase : ModelBase
	{
		/// <summary>
		/// Each backing field starts at its type's default, so the nullable fields begin as null
		/// and the required nullable properties count as missing until a caller assigns them.
		/// </summary>
		private int? _medicationId;
		private string _description;
		private string _internalNote;
		private DateTime? _stopDate;
		private string _discontinuedReason;
		private MedicationStatus _status;
		private string _rowVersion;
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private bool? _updateEncounterNote;

		/// <summary>
		///         The unique number of the Medication Order.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication ID", Description = "The unique number of the Medication Order.", Hint = "The unique number of the Medication Order.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Medication ID")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Medication ID is required")]
		public virtual int? MedicationId
		{
			get
			{
				return _medicationId;
			}
			set
			{
				// The lifted != on int? treats two nulls as equal and null against any number as
				// different, so clearing an already null id makes no call, while setting 5 over
				// null makes one.
				if (value != _medicationId)
				{
					_medicationId = value;
					// The name is a string literal, so renaming the property without changing this
					// text leaves the call reporting the old name.
					OnPropertyChanged(value, "MedicationId");
				}
			}
		}

		/// <summary>
		///         The Description of the Medication Order at the time it was placed.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "The Description of the Medication Order at the time it was placed.", Hint = "The Description of the Medication Order at the time it was placed.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// String != compares content rather than reference, so assigning an equal string
				// built elsewhere is not a change, while replacing null with any string is.
				if (value != _description)
				{
					_description = value;
					OnPropertyChanged(value, "Description");
				}
			}
		}

		/// <summary>
		///         A general Internal Note related to the Medication Order.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Internal Note", Description = "A general Internal Note related to the Medication Order.", Hint = "A general Internal Note related to the Medication Order.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Internal Note")]
		public virtual string InternalNote
		{
			get
			{
				return _internalNote;
			}
			set
			{
				if (value != _internalNote)
				{
					_internalNote = value;
					OnPropertyChanged(value, "InternalNote");
				}
			}
		}

		/// <summary>
		///         The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Stop Date", Description = "The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", Hint = "The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Stop Date")]
		public virtual DateTime? StopDate
		{
			get
			{
				return _stopDate;
			}
			set
			{
				// DateTime? compares the full date and time. A value that differs from the stored
				// one only in its time part is still a change and makes the call, even though
				// PropertyDescription marks the field as date-only.
				if (value != _stopDate)
				{
					_stopDate = value;
					OnPropertyChanged(value, "StopDate");
				}
			}
		}

		/// <summary>
		///         The reason that a Medication was discontinued.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinue Reason", Description = "The reason that a Medication was discontinued.", Hint = "The reason that a Medication was discontinued.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Discontinue Reason")]
		[System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Discontinue Reason exceeds maximum length of 250")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Discontinue Reason is required")]
		public virtual string DiscontinuedReason
		{
			get
			{
				return _discontinuedReason;
			}
			set
			{
				// The 250 limit is only declared by the attributes; the setter stores longer text
				// unchanged and leaves rejection to whatever runs validation.
				if (value != _discontinuedReason)
				{
					_discontinuedReason = value;
					OnPropertyChanged(value, "DiscontinuedReason");
				}
			}
		}

		/// <summary>
		///         No documentation available.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Status")]
		public virtual MedicationStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				// Unlike the id and required text properties, Status carries no DataAnnotations
				// attribute, so validation does not reject it when it is left at its initial
				// value.
				if (value != _status)
				{
					_status = value;
					OnPropertyChanged(value, "Status");
				}
			}
		}

		/// <summary>
		///         No documentation available.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "RowVersion is required")]
		public virtual string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				// RowVersion is held as a string and compared by content; being Required, it fails
				// validation while null.
				if (value != _rowVersion)
				{
					_rowVersion = value;
					OnPropertyChanged(value, "RowVersion");
				}
			}
		}

		/// <summary>
		///         No documentation available.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			set
			{
				// EncounterNoteId and EncounterNoteRowVersion carry no Required attribute, so
				// either may stay null, while UpdateEncounterNote must still be given.
				if (value != _encounterNoteId)
				{
					_encounterNoteId = value;
					OnPropertyChanged(value, "EncounterNoteId");
				}
			}
		}

		/// <summary>
		///         No documentation available.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				if (value != _encounterNoteRowVersion)
				{
					_encounterNoteRowVersion = value;
					OnPropertyChanged(value, "EncounterNoteRowVersion");
				}
			}
		}

		/// <summary>
		///         No documentation available.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Encounter Note")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Update Encounter Note is required")]
		public virtual bool? UpdateEncounterNote
		{
			get
			{
				return _updateEncounterNote;
			}
			set
			{
				// Because the flag is a bool? marked Required, null fails validation, so a caller
				// must set false explicitly rather than rely on the default; going from null to
				// false counts as a change and makes the call.
				if (value != _updateEncounterNote)
				{
					_updateEncounterNote = value;
					OnPropertyChanged(value, "UpdateEncounterNote");
				}
			}
		}
	}
}
