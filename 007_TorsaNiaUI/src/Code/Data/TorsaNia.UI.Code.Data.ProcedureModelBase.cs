/*
 * Holds the editable state of one procedure applied to an encounter: its identifiers, the code and
 * descriptions captured when it was applied, billing counts and flags, inventory details and audit
 * fields. Each property with a backing field uses the same setter: it compares the incoming value
 * with the stored one, returns early when they are equal, and otherwise stores the value and calls
 * OnPropertyChanged with that value and the property name. A notification therefore goes out only
 * when a value actually changes. UniqueNumber forwards to ProcedureId, and the static EntityName
 * and FriendlyName supply the entity name as a constant string.
 */
using System;
using System.Xml.Serialization;

using HtmlAgilityPack;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Provides the Model for manipulating the data on a Order.
	/// </summary>
	public class ProcedureModelBase : EntityModelBase
	{
		/// <summary>
		/// A plain bool, so a new model starts as false (not allocated) and, unlike the nullable
		/// flags below, can never be in an unset state.
		/// </summary>
		private bool _isAllocated;
		/// <summary>
		/// Null on a new model; it also backs UniqueNumber, which reads and writes it through the
		/// ProcedureId property.
		/// </summary>
		private int? _procedureId;
		private int? _encounterId;
		private int? _clinicalCodeId;
		/// <summary>
		/// String fields start as null, not empty, so a first assignment of "" counts as a change
		/// and raises a notification.
		/// </summary>
		private string _code;
		private string _inputCode;
		private string _description;
		private string _shortDescription;
		/// <summary>
		/// Nullable enum, so "no status chosen" is kept apart from every defined member.
		/// </summary>
		private BillStatus? _billStatus;
		private int? _orderUserId;
		private int? _units;
		private int? _unitsBilled;
		private string _note;
		/// <summary>
		/// Nullable bool, so unset stays distinct from false even though Restricted is marked
		/// Required.
		/// </summary>
		private bool? _restricted;
		private bool? _showOnStatement;
		private string _actionGuid;
		private bool? _includedInLocalInventory;
		private string _ndcCode;
		private WhiteboardStatus? _whiteboardStatus;
		/// <summary>
		/// The audit user and date pairs for create, update and delete are plain values here;
		/// nothing in this class fills them in automatically.
		/// </summary>
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		/// <summary>
		/// The row version is held as a string and implements the base class's RowVersion member.
		/// </summary>
		private string _rowVersion;

		/// <summary>
		/// When true this should not be saved to the DB as it was allocated from the users local inventory.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Allocated", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Is Allocated")]
		public virtual bool IsAllocated
		{
			get { return _isAllocated; }
			set
			{
				// Assigning the value it already holds returns here, so repeated writes of the
				// same flag raise no notification.
				if ( value == _isAllocated ) return; 
				_isAllocated = value;
				// The property name is passed as a literal rather than derived, so it has to be
				// kept in step with the property's name by hand.
				OnPropertyChanged(value, "IsAllocated");
				
			}
		}

		/// <summary>
		/// Get/set the procedureid.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure", Description = "", Hint = "The unique number of the Procedure.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Procedure")]
		public virtual int? ProcedureId
		{
			get { return _procedureId; }
			set
			{
				// Nullable comparison is lifted: null to null is equal and returns early, while
				// null to 5 or 5 to null is unequal and goes on to store and notify.
				if ( value == _procedureId ) return; 
				_procedureId = value;
				// This is also the notification raised when UniqueNumber is set, because that
				// setter forwards here.
				OnPropertyChanged(value, "ProcedureId");
				
			}
		}

		/// <summary>
		/// Get/set the encounterid.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The Encounter that the Procedure is related to.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter ID")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter ID is required")]
		public virtual int? EncounterId
		{
			get { return _encounterId; }
			set
			{
				// The Required attribute above is not checked in the setter, so null is stored and
				// notified like any other value; enforcement depends on whatever reads the
				// attributes.
				if ( value == _encounterId ) return; 
				_encounterId = value;
				OnPropertyChanged(value, "EncounterId");
				
			}
		}

		/// <summary>
		/// Get/set the clinicalcodeid.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code ID", Description = "", Hint = "The Procedure Code.  ", ParentTable = "")]
		[System.ComponentModel.DisplayName("Clinical Code ID")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Clinical Code ID is required")]
		public virtual int? ClinicalCodeId
		{
			get { return _clinicalCodeId; }
			set
			{
				// The same early-return pattern applies: only a change between distinct ids, or
				// between null and an id, reaches the notification.
				if ( value == _clinicalCodeId ) return; 
				_clinicalCodeId = value;
				OnPropertyChanged(value, "ClinicalCodeId");
				
			}
		}

		/// <summary>
		/// Get/set the code.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Clinical Code at the time that the Procedure was applied.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Code")]
		[System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Code is required")]
		public virtual string Code
		{
			get { return _code; }
			set
			{
				// String == compares content, not reference, so a separately built "99213"
				// matching the stored "99213" returns early. Null and "" differ, so switching
				// between them notifies.
				if ( value == _code ) return; 
				_code = value;
				OnPropertyChanged(value, "Code");
				
			}
		}

		/// <summary>
		/// Get/set the inputcode.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Input Code", Description = "", Hint = "The Clinical Input Code at the time that the Procedure was applied.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Input Code")]
		[System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Input Code exceeds maximum length of 40")]
		public virtual string InputCode
		{
			get { return _inputCode; }
			set
			{
				// The 40-character limit is declared only in attributes; the setter stores longer
				// input unchanged.
				if ( value == _inputCode ) return; 
				_inputCode = value;
				OnPropertyChanged(value, "InputCode");
				
			}
		}

		/// <summary>
		/// Get/set the description.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Procedure Description at the time that the Procedure was applied.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Description")]
		[System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Description is required")]
		public virtual string Description
		{
			get { return _description; }
			set
			{
				// Description is Required with a 2000-character limit, but the setter accepts null
				// and longer text; both are only flagged by validation that reads the
				// DataAnnotations attributes.
				if ( value == _description ) return; 
				_description = value;
				OnPropertyChanged(value, "Description");
				
			}
		}

		/// <summary>
		/// Get/set the shortdescription.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The Procedure Short Description at the time that the Procedure was applied.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Short Description")]
		[System.ComponentModel.DataAnnotations.MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
		public virtual string ShortDescription
		{
			get { return _shortDescription; }
			set
			{
				// A 255-character limit applies through the attribute only; no truncation happens
				// here.
				if ( value == _shortDescription ) return; 
				_shortDescription = value;
				OnPropertyChanged(value, "ShortDescription");
				
			}
		}

		/// <summary>
		/// Gets or sets the billstatus.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "The Bill Status for the Procedure.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Bill Status")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Bill Status is required")]
		public virtual BillStatus? BillStatus
		{
			get { return _billStatus; }
			set
			{
				// Nullable enum comparison matches on the underlying member, so reassigning the
				// current status returns early, while moving to or from null notifies.
				if ( value == _billStatus ) return; 
				_billStatus = value;
				OnPropertyChanged(value, "BillStatus");
				
			}
		}

		/// <summary>
		/// Get/set the orderuserid.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordered By", Description = "", Hint = "The User who applied the Procedure Code.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Ordered By")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Ordered By is required")]
		public virtual int? OrderUserId
		{
			get { return _orderUserId; }
			set
			{
				// The setter stores any id, including null despite the Required attribute; nothing
				// here ties the id to an existing user.
				if ( value == _orderUserId ) return; 
				_orderUserId = value;
				OnPropertyChanged(value, "OrderUserId");
				
			}
		}

		/// <summary>
		/// Get/set the units.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "The number of units for the applied Procedure.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Units")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Units is required")]
		public virtual int? Units
		{
			get { return _units; }
			set
			{
				// There is no range check here: zero or negative counts are stored and notified.
				// Units and UnitsBilled are also set independently, and neither setter compares
				// them.
				if ( value == _units ) return; 
				_units = value;
				OnPropertyChanged(value, "Units");
				
			}
		}

		/// <summary>
		/// Gets or sets the unitsbilled.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units Billed", Description = "", Hint = "The number of Units that have already been billed.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Units Billed")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Units Billed is required")]
		public virtual int? UnitsBilled
		{
			get { return _unitsBilled; }
			set
			{
				// This changes only the billed count; Units is not touched, so any relationship
				// between the two has to be kept by the caller.
				if ( value == _unitsBilled ) return; 
				_unitsBilled = value;
				OnPropertyChanged(value, "UnitsBilled");
				
			}
		}

		/// <summary>
		/// Get/set the note.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Procedure applied to an Encounter.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Note")]
		public virtual string Note
		{
			get { return _note; }
			set
			{
				// The PropertyDescription gives MaxLength as -1 and there is no DataAnnotations
				// MaxLength, so Note carries no length limit for validation.
				if ( value == _note ) return; 
				_note = value;
				OnPropertyChanged(value, "Note");
				
			}
		}

		/// <summary>
		/// Get/set the restricted.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Procedure is Restricted and is viewable/printable by Users with the assigned security level.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Restricted")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted
		{
			get { return _restricted; }
			set
			{
				// Going from null to false counts as a change, so the first explicit false raises
				// a notification.
				if ( value == _restricted ) return; 
				_restricted = value;
				OnPropertyChanged(value, "Restricted");
				
			}
		}

		/// <summary>
		/// Get/set the showonstatement.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show on Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Show on Statement")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Show on Statement is required")]
		public virtual bool? ShowOnStatement
		{
			get { return _showOnStatement; }
			set
			{
				// This behaves like Restricted: null, true and false are three distinct states,
				// and each transition between them notifies.
				if ( value == _showOnStatement ) return; 
				_showOnStatement = value;
				OnPropertyChanged(value, "ShowOnStatement");
				
			}
		}

		/// <summary>
		/// Get/set the ActionGuid.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 128, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action GUID", Description = "", Hint = "Indicates if the Procedure was applied as a result of a Form action.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Action GUID")]
		[System.ComponentModel.DataAnnotations.MaxLength(128, ErrorMessage = "Action GUID exceeds maximum length of 128")]
		public virtual string ActionGuid
		{
			get { return _actionGuid; }
			set
			{
				// The value is an ordinary string limited to 128 characters by attribute only. It
				// is not parsed or checked as a GUID here.
				if ( value == _actionGuid ) return; 
				_actionGuid = value;
				OnPropertyChanged(value, "ActionGuid");
				
			}
		}

		/// <summary>
		/// Indicates if the procedure was included in local inventory at the time it was disensed.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Included In Local Inventory", Description = "", Hint = "When true this procedure was dispensed from local inventory.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Included In Local Inventory")]
		public virtual bool? IncludedInLocalInventory
		{
			get { return _includedInLocalInventory; }
			set
			{
				// This flag is separate from IsAllocated; setting one does not change the other.
				if ( value == _includedInLocalInventory ) return; 
				_includedInLocalInventory = value;
				OnPropertyChanged(value, "IncludedInLocalInventory");
				
			}
		}

		/// <summary>
		/// Get/set the ndccode.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NDC Code", Description = "", Hint = "The NDC Code.", ParentTable = "")]
		[System.ComponentModel.DisplayName("NDC Code")]
		[System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "NDC Code exceeds maximum length of 40")]
		public virtual string NdcCode
		{
			get { return _ndcCode; }
			set
			{
				// The 40-character limit is attribute-only, like Code and InputCode.
				if ( value == _ndcCode ) return; 
				_ndcCode = value;
				OnPropertyChanged(value, "NdcCode");
				
			}
		}

		/// <summary>
		/// Gets or sets the whiteboardstatus.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whiteboard Status", Description = "", Hint = "The status of the Procedure displayed on the Whiteboard.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Whiteboard Status")]
		public virtual WhiteboardStatus? WhiteboardStatus
		{
			get { return _whiteboardStatus; }
			set
			{
				// Optional, unlike BillStatus, so null is a valid resting value for validation as
				// well as for storage.
				if ( value == _whiteboardStatus ) return; 
				_whiteboardStatus = value;
				OnPropertyChanged(value, "WhiteboardStatus");
				
			}
		}

		/// <summary>
		/// Get/set the data audit fields.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get { return _createUser; }
			set
			{
				// Audit strings carry a 60-character attribute limit that the setter does not
				// apply.
				if ( value == _createUser ) return; 
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
				
			}
		}

		/// <summary>
		/// Gets or sets the createdate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get { return _createDate; }
			set
			{
				// DateTime equality compares ticks and ignores Kind, so replacing a stored local
				// time with a UTC value of the same ticks returns early and raises no
				// notification.
				if ( value == _createDate ) return; 
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
				
			}
		}

		/// <summary>
		/// Get/set the data audit fields.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get { return _updateUser; }
			set
			{
				// A value equal to the current one is ignored, like in every other setter.
				if ( value == _updateUser ) return; 
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
				
			}
		}

		/// <summary>
		/// Gets or sets the updatedate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get { return _updateDate; }
			set
			{
				// The same tick-based comparison as CreateDate applies: only a different tick
				// count, or a change to or from null, notifies.
				if ( value == _updateDate ) return; 
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
				
			}
		}

		/// <summary>
		/// Get/set the data audit fields.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get { return _deleteUser; }
			set
			{
				// Like the other audit users, this is only stored and notified; it does not affect
				// DeleteDate or any other field.
				if ( value == _deleteUser ) return; 
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
				
			}
		}

		/// <summary>
		/// Gets or sets the deletedate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get { return _deleteDate; }
			set
			{
				// Setting this only records a date. No other property in this class reacts to it.
				if ( value == _deleteDate ) return; 
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
				
			}
		}

		/// <summary>
		/// Gets or sets the rowversion.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// This overrides the base RowVersion with the same change-only notification as the
				// other properties, using the literal name "RowVersion".
				if ( value == _rowVersion ) return; 
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
				
			}
		}

		#region Helper Methods and Members.
		/// <summary>
		/// Gets or sets the unique number for this object.
		/// </summary>
		public override int? UniqueNumber
		{
			// Identity is the procedure id, so a model not yet saved reports a null UniqueNumber.
			get { return this.ProcedureId; }
			// Writes go through the ProcedureId setter, so its equality check applies and the
			// notification is raised as "ProcedureId", never as "UniqueNumber".
			set { this.ProcedureId = value; }
		}
		
		/// <summary>
		/// Gets the friendly name of this Entity.
		/// </summary>
		public static String FriendlyName
		{
			get
			{
				// A constant for display; it happens to match EntityName but is a separate
				// property, so either can change without affecting the other.
				return "Procedure";
			}
		}

		/// <summary>
		/// Gets a value indicating the Entity Name.
		/// </summary>
		/// <remarks>
		///  Use this property to get the name of the server side entity instead of hard coding the name
		///  as it will remain consistent over code regenerations.
		///
		///  var pks = new PrimaryKeySearch(ProcedureModel.EntityName);
		/// </remarks>
		public static String EntityName
		{
			get
			{
				// A constant entity name returned from a static member, so callers can read it
				// without an instance.
				return "Procedure";
			}
		}
		#endregion

		/// <summary>
		/// Gets or sets a list of CodeModifiers.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Modifiers")]
		public virtual System.Collections.Generic.List<CodeModifierModel> Modifiers { get; set; } = new System.Collections.Generic.List<CodeModifierModel>();
	}
}
