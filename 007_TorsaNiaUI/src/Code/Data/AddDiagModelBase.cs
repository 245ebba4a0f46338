/*
 * Holds the input for adding a diagnosis to an encounter note: the note's id and row version, the
 * diagnostic code, an optional certainty and specifiers, and an action guid. Each property keeps a
 * private backing field. Its setter returns early when the new value equals the stored one, so
 * OnPropertyChanged is called with the new value only on a real change. The note id, row version
 * and code id are marked required, but the setters accept null, so those rules only surface when
 * the model is validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{    
    /// <summary>
    /// Add Diagnostic.
    /// </summary>
    public partial class AddDiagModelBase : ModelBase
    {        
		/// <summary>
		/// Null until assigned, and [Required] fails validation while it stays null. A zero id
		/// passes, because only presence is checked.
		/// </summary>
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
				// Lifted comparison on int? treats two nulls as equal, so clearing an id that is
				// already null raises no notification.
				if (value == _encounterNoteId)
				{
					return;
				}
				_encounterNoteId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// [Required] on a string rejects null, empty and whitespace-only values by default, so ""
		/// passes the setter but fails validation.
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
		
		int? _diagnosticCodeId;
		[PropertyDescription(
			Required = true,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Diagnostic Code Id", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Diagnostic Code Id")]
		[Required(ErrorMessage = "Diagnostic Code Id is required")]
		public virtual int? DiagnosticCodeId
		{
			get => _diagnosticCodeId;
		    set
			{
				if (value == _diagnosticCodeId)
				{
					return;
				}
				_diagnosticCodeId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Optional nullable enum: null means no certainty was chosen, and no attribute demands
		/// one.
		/// </summary>
		DiagnosisCertainty? _certainty;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Certainty", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Certainty")]
		public virtual DiagnosisCertainty? Certainty
		{
			get => _certainty;
		    set
			{
				if (value == _certainty)
				{
					return;
				}
				_certainty = value;
				OnPropertyChanged(value);
			}
		}
		
		string _specifiers;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Specifiers", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Specifiers")]
		public virtual string Specifiers
		{
			get => _specifiers;
		    set
			{
				if (value == _specifiers)
				{
					return;
				}
				_specifiers = value;
				OnPropertyChanged(value);
			}
		}
		
		string _actionGuid;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Action Guid", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Action Guid")]
		public virtual string ActionGuid
		{
			get => _actionGuid;
		    set
			{
				// String == compares content, so assigning an equal string from another instance
				// is ignored.
				if (value == _actionGuid)
				{
					return;
				}
				_actionGuid = value;
				OnPropertyChanged(value);
			}
		}
    }
}
