/*
 * Holds the editable values for adding a procedure as bindable properties. Each property with a
 * backing field skips a value equal to the stored one; otherwise it stores the value and then
 * calls ModelBase's OnPropertyChanged with that value and the property's name. The DataAnnotations
 * Required attribute on EncounterNoteId, EncounterNoteRowVersion, ClinicalCodeId and Units makes
 * validation fail for a null value, and for the string also for an empty or whitespace-only one.
 * LotAllocations is an auto-property, so replacing it makes no OnPropertyChanged call.
 */
namespace TorsaNia.UI.Code.Data
{
	public class AddProcedureModelBase : ModelBase
	{
		/// <summary>
		/// Nullable, so a new instance starts at null, which the Required attribute on
		/// EncounterNoteId rejects during validation.
		/// </summary>
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private int? _procedureId;
		private int? _clinicalCodeId;
		private int? _units;
		private BillStatus? _billStatus;
		private bool? _showOnStatement;
		private string _ndcCode;
		private WhiteboardStatus? _whiteboardStatus;
		private string _note;
		/// <summary>
		/// Starts as an empty list, so Modifiers can be read and added to on a new instance without
		/// a null check. Adding items in place changes this list without passing through the
		/// setter, so no OnPropertyChanged call is made.
		/// </summary>
		private System.Collections.Generic.List<string> _modifiers = new System.Collections.Generic.List<string>();
		/// <summary>
		/// A plain bool, unlike the other flags here, so it starts at false, can never be null and
		/// carries no Required check.
		/// </summary>
		private bool _allocateLater;
		private string _actionGuid;
		
		/// <summary>
		///  Encounter Note Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int? EncounterNoteId 
		{
			get 
			{
				return _encounterNoteId;
			}
			set 
			{
			   	// Lifted int? equality makes null == null true and null == 5 false. Setting null
			   	// over null returns here with no notification, while setting 42 over null falls
			   	// through.
			   	if (value == _encounterNoteId) 
				{
					return;
				}
			
				// The field is assigned before OnPropertyChanged runs, so anything that reads
				// EncounterNoteId inside that call sees the new value, not the old one.
				_encounterNoteId = value;
				this.OnPropertyChanged(value, "EncounterNoteId");
			}
		}

		/// <summary>
		///  Encounter Note Row Version
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Row Version")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter Note Row Version is required")]
		public virtual string EncounterNoteRowVersion 
		{
			get 
			{
				return _encounterNoteRowVersion;
			}
			set 
			{
			   	// String == compares contents, not references, so assigning an equal string built
			   	// elsewhere makes no call. Null and the empty string count as different values.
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
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Procedure Id")]
		public virtual int? ProcedureId 
		{
			get 
			{
				return _procedureId;
			}
			set 
			{
			   	// ProcedureId has no Required attribute here, so null is a valid final value; the
			   	// same lifted equality rule as EncounterNoteId applies.
			   	if (value == _procedureId) 
				{
					return;
				}
			
				_procedureId = value;
				this.OnPropertyChanged(value, "ProcedureId");
			}
		}

		/// <summary>
		///  Clinical Code Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Clinical Code Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Clinical Code Id is required")]
		public virtual int? ClinicalCodeId 
		{
			get 
			{
				return _clinicalCodeId;
			}
			set 
			{
			   	if (value == _clinicalCodeId) 
				{
					return;
				}
			
				_clinicalCodeId = value;
				this.OnPropertyChanged(value, "ClinicalCodeId");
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
			   	// For example, with Units at 2, setting 2 returns here with no call. Setting 3
			   	// makes the field 3 and passes 3 and "Units" to OnPropertyChanged.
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
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Billable")]
		public virtual BillStatus? BillStatus 
		{
			get 
			{
				return _billStatus;
			}
			set 
			{
			   	// Nullable enum comparison is lifted in the same way, so a null BillStatus differs
			   	// from any set value. Labels and messages show this property as Billable through
			   	// its DisplayName.
			   	if (value == _billStatus) 
				{
					return;
				}
			
				_billStatus = value;
				this.OnPropertyChanged(value, "BillStatus");
			}
		}

		/// <summary>
		///  Show On Statement
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Show On Statement")]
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
			   	// List == compares references. Assigning a new list with the same items still
			   	// notifies, while assigning back the list returned by the getter returns here even
			   	// if its items were changed.
			   	if (value == _modifiers) 
				{
					return;
				}
			
				// The incoming list is stored as given, so later changes the caller makes to that
				// list show up in Modifiers. A null value is stored too and replaces the starting
				// empty list.
				_modifiers = value;

				this.OnPropertyChanged(value, "Modifiers");
			}
		}

		/// <summary>
		///  LotAllocations
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LotAllocations", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("LotAllocations")]
		public virtual System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.LotAllocationModel> LotAllocations { get; set; } = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.LotAllocationModel>();

		/// <summary>
		///  Allocate Later
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Allocate Later", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Allocate Later")]
		public virtual bool AllocateLater 
		{
			get 
			{
				return _allocateLater;
			}
			set 
			{
			   	// A bool has only two values, so only a flip between true and false reaches the
			   	// notification.
			   	if (value == _allocateLater) 
				{
					return;
				}
			
				_allocateLater = value;
				this.OnPropertyChanged(value, "AllocateLater");
			}
		}

		/// <summary>
		///  Action Guid
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action Guid", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Action Guid")]
		public virtual string ActionGuid 
		{
			get 
			{
				return _actionGuid;
			}
			set 
			{
			   	if (value == _actionGuid) 
				{
					return;
				}
			
				_actionGuid = value;
				this.OnPropertyChanged(value, "ActionGuid");
			}
		}

	}
}
