/*
 * Carries the identifiers needed to remove a diagnosis from an encounter note: the note id, the
 * note's row version and the diagnosis id, all marked required. Each setter skips an equal value
 * and otherwise stores it and calls OnPropertyChanged with the new value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{    
    /// <summary>
    /// Delete Diag.
    /// </summary>
    public partial class DeleteDiagModelBase : ModelBase
    {        
		int? _encounterNoteId;
		[PropertyDescription(
			Required = true,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Encounter Note Id", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		[Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int? EncounterNoteId
		{
			get => _encounterNoteId;
		    set
			{
				if (value == _encounterNoteId)
				{
					return;
				}
				_encounterNoteId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Required like the note id, so an empty or whitespace string fails validation even though
		/// the setter stores it.
		/// </summary>
		string _encounterNoteRowVersion;
		[PropertyDescription(
			Required = true,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Row Version", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Row Version")]
		[Required(ErrorMessage = "Row Version is required")]
		public virtual string EncounterNoteRowVersion
		{
			get => _encounterNoteRowVersion;
		    set
			{
				if (value == _encounterNoteRowVersion)
				{
					return;
				}
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value);
			}
		}
		
		int? _diagnosisId;
		[PropertyDescription(
			Required = true,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Diagnosis Id", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Diagnosis Id")]
		[Required(ErrorMessage = "Diagnosis Id is required")]
		public virtual int? DiagnosisId
		{
			get => _diagnosisId;
		    set
			{
				// Comparing before assigning keeps repeated sets of the same id, including null to
				// null, from raising notifications.
				if (value == _diagnosisId)
				{
					return;
				}
				_diagnosisId = value;
				OnPropertyChanged(value);
			}
		}
    }
}
