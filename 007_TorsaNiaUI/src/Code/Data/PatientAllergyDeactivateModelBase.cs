/*
 * Carries the data to deactivate a patient allergy: the allergy id, a reason, its row version
 * text, and an optional encounter note id and row version with a flag for updating that note. Each
 * setter stores a value and calls ModelBase's OnPropertyChanged with it and the property's name
 * only when it differs. The Required attributes are checked only when something runs
 * DataAnnotations validation over the model. The setters themselves accept null for every field.
 */
#nullable disable
namespace TorsaNia.UI.Code.Data;

public partial class PatientAllergyDeactivateModelBase : ModelBase
{
	private int? _patientAllergyId;

	private string _deactivateReason;

	private string _rowVersion;

	private int? _encounterNoteId;

	private string _encounterNoteRowVersion;

	private bool? _updateEncounterNote;

	/// <summary>
	/// Typed int?, so a missing id stays null and fails the Required check. 0 passes, because
	/// Required rejects only null for non-string values.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Allergy Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient Allergy Id is required")]
	[System.ComponentModel.DisplayName("Patient Allergy Id")]
	public virtual int? PatientAllergyId
	{
		get
		{
			return _patientAllergyId;
		}
		set
		{
			int? patientAllergyId = value;
			int? patientAllergyId2 = _patientAllergyId;
			if (!(patientAllergyId.GetValueOrDefault() == patientAllergyId2.GetValueOrDefault() && patientAllergyId.HasValue == patientAllergyId2.HasValue))
			{
				_patientAllergyId = value;
				OnPropertyChanged(value, "PatientAllergyId");
			}
		}
	}

	/// <summary>
	/// Under Required's default settings, an empty or whitespace-only string fails as well as null.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Reason is required")]
	[System.ComponentModel.DisplayName("Reason")]
	public virtual string DeactivateReason
	{
		get
		{
			return _deactivateReason;
		}
		set
		{
			if (!(value == _deactivateReason))
			{
				_deactivateReason = value;
				OnPropertyChanged(value, "DeactivateReason");
			}
		}
	}

	/// <summary>
	/// Kept as a string and compared ordinally, so any difference in its text, even letter case,
	/// counts as a new value.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "RowVersion is required")]
	[System.ComponentModel.DisplayName("RowVersion")]
	public virtual string RowVersion
	{
		get
		{
			return _rowVersion;
		}
		set
		{
			if (!(value == _rowVersion))
			{
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}
	}

	/// <summary>
	/// This property and EncounterNoteRowVersion carry no Required attribute, so they validate
	/// while null even when UpdateEncounterNote is true. The model itself doesn't tie them
	/// together.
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
			int? encounterNoteId = value;
			int? encounterNoteId2 = _encounterNoteId;
			if (!(encounterNoteId.GetValueOrDefault() == encounterNoteId2.GetValueOrDefault() && encounterNoteId.HasValue == encounterNoteId2.HasValue))
			{
				_encounterNoteId = value;
				OnPropertyChanged(value, "EncounterNoteId");
			}
		}
	}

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
			if (!(value == _encounterNoteRowVersion))
			{
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}
	}

	/// <summary>
	/// Required on bool? rejects only null, so false is a valid answer.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Update Encounter Note is required")]
	[System.ComponentModel.DisplayName("Update Encounter Note")]
	public virtual bool? UpdateEncounterNote
	{
		get
		{
			return _updateEncounterNote;
		}
		set
		{
			bool? updateEncounterNote = value;
			bool? updateEncounterNote2 = _updateEncounterNote;
			// Null to false is a change: both give false from GetValueOrDefault, but HasValue
			// differs.
			if (!(updateEncounterNote.GetValueOrDefault() == updateEncounterNote2.GetValueOrDefault() && updateEncounterNote.HasValue == updateEncounterNote2.HasValue))
			{
				_updateEncounterNote = value;
				OnPropertyChanged(value, "UpdateEncounterNote");
			}
		}
	}
}
