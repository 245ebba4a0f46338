/*
 * Describes one set of lab results attached to a lab order: publication state, status text, dates,
 * notes, audit users and timestamps, a row version and a list of detail rows. Every scalar
 * property stores into a private field and calls OnPropertyChanged with the new value only when it
 * differs from the stored one. UniqueNumber and RowVersion override members of EntityModelBase,
 * and UniqueNumber reads and writes LabResultId, so both names share one stored value. Only LabId
 * carries [Required], and five string properties carry [MaxLength] limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using TorsaNia.UI.Code.Data.Encounter.Labs;


namespace TorsaNia.UI.Code.Data
{    
	/// <summary>
	/// Lab Result Results.
    /// </summary>
    public partial class LabResultModelBase : EntityModelBase
    {        
		/// <summary>
		/// Non-nullable, so it starts as false and can never be cleared to an unknown state.
		/// </summary>
		bool _isFromInterface;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Is From Interface", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Is From Interface")]
		public virtual bool IsFromInterface
		{
			get => _isFromInterface;
		    set
			{
				if (value == _isFromInterface)
				{
					return;
				}
				_isFromInterface = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Three-state flag: null is kept distinct from false, and setting null when the field is
		/// already null raises nothing.
		/// </summary>
		bool? _publishedToPortal;
		[PropertyDescription(
			Required = false,
			MaxLength = 1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Published To Portal", 
			Description = "", 
			Hint ="When true, these results are visible on the patient portal.",
			ParentTable = "")]
		[DisplayName("Published To Portal")]
		public virtual bool? PublishedToPortal
		{
			get => _publishedToPortal;
		    set
			{
			    if (value == _publishedToPortal)
				{
					return;
				}
				_publishedToPortal = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Free text with no [MaxLength] attribute, so validation places no length limit on it.
		/// </summary>
		string _signOffStatusText;
		[PropertyDescription(
			Required = false,
			MaxLength = -1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Sign Off Status", 
			Description = "", 
			Hint ="Sign Off Status",
			ParentTable = "")]
		[DisplayName("Sign Off Status")]
		public virtual string SignOffStatusText
		{
			get => _signOffStatusText;
		    set
			{
				if (value == _signOffStatusText)
				{
					return;
				}
				_signOffStatusText = value;
				OnPropertyChanged(value);
			}
		}


		/// <summary>
		/// Stored apart from PublishedToPortal, and setting either one leaves the other unchanged.
		/// Any agreement between the flag and this text depends on whoever assigns them.
		/// </summary>
		string _publishedToPortalText;
		[PropertyDescription(
			Required = false,
			MaxLength = -1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Published To Portal", 
			Description = "", 
			Hint ="When true, these results are available to the patient portal.",
			ParentTable = "")]
		[DisplayName("Published To Portal")]
		public virtual string PublishedToPortalText
		{
			get => _publishedToPortalText;
		    set
			{
				if (value == _publishedToPortalText)
				{
					return;
				}
				_publishedToPortalText = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Also the backing value for UniqueNumber, so assigning through either property goes
		/// through this setter's guard and notification.
		/// </summary>
		int? _labResultId;
		[PropertyDescription(
			Required = false,
			MaxLength = 9, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Lab Result ID", 
			Description = "", 
			Hint ="The unique number of the Lab Result record.",
			ParentTable = "")]
		[DisplayName("Lab Result ID")]
		public virtual int? LabResultId
		{
			get => _labResultId;
			set
			{
				if (value == _labResultId)
				{
					return;
				}
				_labResultId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// The only required property here: validation fails while it is null, though the setter
		/// accepts null.
		/// </summary>
		int? _labId;
		[PropertyDescription(
			Required = true,
			MaxLength = 9, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Lab ID", 
			Description = "", 
			Hint ="The unique number of the Lab Order that the results are associated with.",
			ParentTable = "")]
		[DisplayName("Lab ID")]
		[Required(ErrorMessage = "Lab ID is required")]
		public virtual int? LabId
		{
			get => _labId;
			set
			{
				if (value == _labId)
				{
					return;
				}
				_labId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// [MaxLength(20)] fails validation for a string longer than 20 characters, such as a
		/// 21-character status. Null passes because there is nothing to measure.
		/// </summary>
		string _labResultStatus;
		[PropertyDescription(
			Required = false,
			MaxLength = 20, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Lab Result Status", 
			Description = "", 
			Hint ="The Lab Result Status for a set of Lab Results e.g. Preliminary, Final, Corrected etc.",
			ParentTable = "")]
		[DisplayName("Lab Result Status")]
		[MaxLength(20, ErrorMessage = "Lab Result Status exceeds maximum length of 20")]
		public virtual string LabResultStatus
		{
			get => _labResultStatus;
			set
			{
				if (value == _labResultStatus)
				{
					return;
				}
				_labResultStatus = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// The only property in this class whose PropertyDescription uses
		/// LogicalFieldType.DateTime; the other dates use None.
		/// </summary>
		DateTime? _resultDate;
		[PropertyDescription(
			Required = false,
			MaxLength = -1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.DateTime, 
			Label = "Result Date", 
			Description = "", 
			Hint ="The date of the Lab Results.",
			ParentTable = "")]
		[DisplayName("Result Date")]
		public virtual DateTime? ResultDate
		{
			get => _resultDate;
			set
			{
				// DateTime equality compares ticks only, so a value that differs from the stored
				// one only in Kind counts as unchanged and is not stored.
				if (value == _resultDate)
				{
					return;
				}
				_resultDate = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Shown with the label "Result Note", but bindings and code that go by property name must
		/// still use OrderNote.
		/// </summary>
		string _orderNote;
		[PropertyDescription(
			Required = false,
			MaxLength = -1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Result Note", 
			Description = "", 
			Hint ="A general note associated with the Lab Results.",
			ParentTable = "")]
		[DisplayName("Result Note")]
		public virtual string OrderNote
		{
			get => _orderNote;
		    set
			{
				if (value == _orderNote)
				{
					return;
				}
				_orderNote = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Optional. Null leaves the format unset, and lifted == makes a null-to-null assignment a
		/// no-op.
		/// </summary>
		LabResultOtherDataType? _otherDataType;
		[PropertyDescription(
			Required = false,
			MaxLength = 9, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Other Data Type", 
			Description = "", 
			Hint ="The format of the additional data related to Lab Results.",
			ParentTable = "")]
		[DisplayName("Other Data Type")]
		public virtual LabResultOtherDataType? OtherDataType
		{
			get => _otherDataType;
		    set
			{
				if (value == _otherDataType)
				{
					return;
				}
				_otherDataType = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Nullable and independent of IsFromInterface; nothing in this class links the two values.
		/// </summary>
		int? _interfaceTaskId;
		[PropertyDescription(
			Required = false,
			MaxLength = 9, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Interface Task ID", 
			Description = "", 
			Hint ="The unique number of the Interface Task record associated with the Lab Results.",
			ParentTable = "")]
		[DisplayName("Interface Task ID")]
		public virtual int? InterfaceTaskId
		{
			get => _interfaceTaskId;
			set
			{
				if (value == _interfaceTaskId)
				{
					return;
				}
				_interfaceTaskId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Unlike DoNotPublishReason, it has no [MaxLength] attribute.
		/// </summary>
		string _labAddress;
		[PropertyDescription(
			Required = false,
			MaxLength = -1, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Lab Address", 
			Description = "", 
			Hint ="Contains lab addresses",
			ParentTable = "")]
		[DisplayName("Lab Address")]
		public virtual string LabAddress
		{
			get => _labAddress;
		    set
			{
				if (value == _labAddress)
				{
					return;
				}
				_labAddress = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Capped at 250 characters by [MaxLength], but the setter truncates nothing. An overlong
		/// reason is stored and only rejected at validation.
		/// </summary>
		string _doNotPublishReason;
		[PropertyDescription(
			Required = false,
			MaxLength = 250, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Do Not Publish Reason", 
			Description = "", 
			Hint ="The reason that a Lab Result is not published to the Portal.",
			ParentTable = "")]
		[DisplayName("Do Not Publish Reason")]
		[MaxLength(250, ErrorMessage = "Do Not Publish Reason exceeds maximum length of 250")]
		public virtual string DoNotPublishReason
		{
			get => _doNotPublishReason;
			set
			{
				if (value == _doNotPublishReason)
				{
					return;
				}
				_doNotPublishReason = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Audit fields: the three user names are capped at 60 characters for validation, while
		/// their dates carry no limit attributes.
		/// </summary>
		string _createUser;
		[PropertyDescription(
			Required = false,
			MaxLength = 60, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Create User", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get => _createUser;
			set
			{
				if (value == _createUser)
				{
					return;
				}
				_createUser = value;
				OnPropertyChanged(value);
			}
		}
		
		DateTime? _createDate;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Create Date", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get => _createDate;
			set
			{
				if (value == _createDate)
				{
					return;
				}
				_createDate = value;
				OnPropertyChanged(value);
			}
		}
		
		string _updateUser;
		[PropertyDescription(
			Required = false,
			MaxLength = 60, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Update User", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get => _updateUser;
			set
			{
				if (value == _updateUser)
				{
					return;
				}
				_updateUser = value;
				OnPropertyChanged(value);
			}
		}
		
		DateTime? _updateDate;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Update Date", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get => _updateDate;
			set
			{
				if (value == _updateDate)
				{
					return;
				}
				_updateDate = value;
				OnPropertyChanged(value);
			}
		}
		
		string _deleteUser;
		[PropertyDescription(
			Required = false,
			MaxLength = 60, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Delete User", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get => _deleteUser;
			set
			{
				if (value == _deleteUser)
				{
					return;
				}
				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}
		
		DateTime? _deleteDate;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Delete Date", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get => _deleteDate;
			set
			{
				if (value == _deleteDate)
				{
					return;
				}
				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Overrides the base RowVersion with its own backing field and the same equality guard;
		/// nothing here requires or validates it.
		/// </summary>
		string _rowVersion;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "RowVersion", 
			Description = "", 
			Hint ="",
			ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get => _rowVersion;
			set
			{
				if (value == _rowVersion)
				{
					return;
				}
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Initialized to an empty list, so a new instance never holds null here unless a caller
		/// assigns it. As an auto-property it bypasses the guard, so replacing or editing the list
		/// raises no notification.
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Details", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Details")]
		public virtual List<LabResultDetailModel> Details { get; set; } = new List<LabResultDetailModel>();
		#region unique identifier
		
		/// <summary>
		/// Has no backing field: the getter returns LabResultId and the setter assigns it. For
		/// example, UniqueNumber = 42 leaves LabResultId at 42, with a notification only if it was
		/// not 42 before.
		/// </summary>
		public override int? UniqueNumber
		{
			get => LabResultId;
			set => LabResultId = value;
		}
		#endregion
		
		/// <summary>
		/// Friendly Name
        /// </summary>
		public static string FriendlyName { get; } = "Lab Result";

        /// <summary>
        /// Entity Name
        /// </summary>
		public static string EntityName { get; } = "LabResult";
	}
}
