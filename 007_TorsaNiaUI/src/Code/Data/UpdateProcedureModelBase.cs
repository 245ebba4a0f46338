/*
 * Holds a procedure id, two row version strings and the procedure's editable values as properties
 * that notify on change. Each setter skips a value equal to the stored one; otherwise it stores
 * the value and calls OnPropertyChanged with the value and the property name. The validation rules
 * differ from the add model: the encounter note id and its row version are optional here.
 * ProcedureId, Units, BillStatus, ShowOnStatement, Restricted and UpdateEncounterNote carry
 * DataAnnotations Required, so a null in any of them fails validation.
 */
namespace TorsaNia.UI.Code.Data
{
	public class UpdateProcedureModelBase : ModelBase
	{
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private int? _procedureId;
		/// <summary>
		/// A second row version string, separate from EncounterNoteRowVersion; the two are stored
		/// and compared independently, and neither is required.
		/// </summary>
		private string _rowVersion;
		private int? _units;
		private BillStatus? _billStatus;
		/// <summary>
		/// Nullable bools here default to null rather than false, so the Required checks on
		/// ShowOnStatement, Restricted and UpdateEncounterNote force an explicit true or false.
		/// </summary>
		private bool? _showOnStatement;
		private bool? _restricted;
		private string _ndcCode;
		private WhiteboardStatus? _whiteboardStatus;
		private string _note;
		/// <summary>
		/// Starts empty; adding or removing items in place bypasses the setter and makes no
		/// OnPropertyChanged call.
		/// </summary>
		private System.Collections.Generic.List<string> _modifiers = new System.Collections.Generic.List<string>();
		private bool? _updateEncounterNote;
		
		/// <summary>
		///  Encounter Note Id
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
			   	// With lifted int? equality, setting null over null or 7 over 7 returns here with
			   	// no call. EncounterNoteId has no Required attribute in this model, so null is a
			   	// valid final value.
			   	if (value == _encounterNoteId) 
				{
					return;
				}
			
				_encounterNoteId = value;
				this.OnPropertyChanged(value, "EncounterNoteId");
			}
		}

		/// <summary>
		///  Row Version
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Row Version")]
		public virtual string EncounterNoteRowVersion 
		{
			get 
			{
				return _encounterNoteRowVersion;
			}
			set 
			{
			   	// DisplayName shows this property as Row Version. String == compares contents, so
			   	// an equal string from another source returns here without notifying.
			   	if (value == _encounterNoteRowVersion) 
				{
					return;
				}
			
				_encounterNoteRowVersion = value;
				this.OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}

		/// <summary>
		///  Procedure Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Procedure Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Procedure Id is required")]
		public virtual int? ProcedureId 
		{
			get 
			{
				return _procedureId;
			}
			set 
			{
			   	if (value == _procedureId) 
				{
					return;
				}
			
				_procedureId = value;
				this.OnPropertyChanged(value, "ProcedureId");
			}
		}

		/// <summary>
		///  RowVersion
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public virtual string RowVersion 
		{
			get 
			{
				return _rowVersion;
			}
			set 
			{
			   	if (value == _rowVersion) 
				{
					return;
				}
			
				_rowVersion = value;
				this.OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		///  Units
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Units")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Units is required")]
		public virtual int? Units 
		{
			get 
			{
				return _units;
			}
			set 
			{
			   	// For example, with Units at null, setting 1 stores 1 and notifies, and setting 1
			   	// again later returns here. The type allows null, but null fails the Required
			   	// check.
			   	if (value == _units) 
				{
					return;
				}
			
				_units = value;
				this.OnPropertyChanged(value, "Units");
			}
		}

		/// <summary>
		///  Billable
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Billable")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Billable is required")]
		public virtual BillStatus? BillStatus 
		{
			get 
			{
				return _billStatus;
			}
			set 
			{
			   	// This property is labelled Billable. Unlike in the add model it is required, so a
			   	// null BillStatus fails validation here.
			   	if (value == _billStatus) 
				{
					return;
				}
			
				_billStatus = value;
				this.OnPropertyChanged(value, "BillStatus");
			}
		}

		/// <summary>
		///  ShowOnStatement
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ShowOnStatement", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("ShowOnStatement")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ShowOnStatement is required")]
		public virtual bool? ShowOnStatement 
		{
			get 
			{
				return _showOnStatement;
			}
			set 
			{
			   	if (value == _showOnStatement) 
				{
					return;
				}
			
				_showOnStatement = value;
				this.OnPropertyChanged(value, "ShowOnStatement");
			}
		}

		/// <summary>
		///  Restricted
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Restricted")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted 
		{
			get 
			{
				return _restricted;
			}
			set 
			{
			   	// Unlike the add model, this one has Restricted. Null, true and false are three
			   	// distinct values, so any change among them notifies, including a change back to
			   	// null.
			   	if (value == _restricted) 
				{
					return;
				}
			
				_restricted = value;
				this.OnPropertyChanged(value, "Restricted");
			}
		}

		/// <summary>
		///  NDC Code
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NDC Code", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("NDC Code")]
		public virtual string NdcCode 
		{
			get 
			{
				return _ndcCode;
			}
			set 
			{
			   	if (value == _ndcCode) 
				{
					return;
				}
			
				_ndcCode = value;
				this.OnPropertyChanged(value, "NdcCode");
			}
		}

		/// <summary>
		///  Whiteboard Status
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whiteboard Status", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Whiteboard Status")]
		public virtual WhiteboardStatus? WhiteboardStatus 
		{
			get 
			{
				return _whiteboardStatus;
			}
			set 
			{
			   	if (value == _whiteboardStatus) 
				{
					return;
				}
			
				_whiteboardStatus = value;
				this.OnPropertyChanged(value, "WhiteboardStatus");
			}
		}

		/// <summary>
		///  Note
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Note")]
		public virtual string Note 
		{
			get 
			{
				return _note;
			}
			set 
			{
			   	if (value == _note) 
				{
					return;
				}
			
				_note = value;
				this.OnPropertyChanged(value, "Note");
			}
		}

		/// <summary>
		///  Modifiers
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Modifiers")]
		public virtual System.Collections.Generic.List<string> Modifiers 
		{
			get 
			{
				return _modifiers;
			}
			set 
			{
			   	// The comparison is by reference. Replacing the list with a new one of equal
			   	// contents notifies, while re-assigning the same list instance does not, even
			   	// after its items changed.
			   	if (value == _modifiers) 
				{
					return;
				}
			
				// The list is stored as given, so the caller and this model share it afterwards; a
				// null value replaces the initial empty list.
				_modifiers = value;

				this.OnPropertyChanged(value, "Modifiers");
			}
		}

		/// <summary>
		///  Update Encounter Note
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
			   	// Null counts as different from both true and false, so moving from null to false
			   	// notifies even though false is the bool default.
			   	if (value == _updateEncounterNote) 
				{
					return;
				}
			
				_updateEncounterNote = value;
				this.OnPropertyChanged(value, "UpdateEncounterNote");
			}
		}

	}
}
