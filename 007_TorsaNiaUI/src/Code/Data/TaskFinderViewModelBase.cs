/*
 * Holds one task's fields for a task finder screen as bindable properties, each backed by a
 * private field. Every setter works the same way. It compares the incoming value with the stored
 * one and returns with no effect when they are equal. Otherwise it stores the value and then calls
 * the inherited OnPropertyChanged with the new value and the property's name. The properties share
 * no state and need no particular call order; the attributes on each one carry its caption and
 * descriptive metadata.
 */
using System;
using System.ComponentModel;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every property is virtual, so a derived class can override it; an override that drops the
    /// equality check or the OnPropertyChanged call changes when change notices go out for that
    /// property.
    /// </summary>
    public class TaskFinderViewModelBase : ModelBase
    {
    		
    	
    	/// <summary>
    	/// DisplayName from System.ComponentModel supplies the caption that reflection-based
    	/// consumers such as property grids read, while PropertyDescription repeats it as Label
    	/// with the remaining settings left empty, zero or None.
    	/// </summary>
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Create Date")]
        public virtual DateTime? CreateDate
    	{
    			get {
    				return _createDate;
    			}
    			set {
    				// The lifted == on DateTime? is true when both sides are null, or when both
    				// hold values with equal Ticks. DateTime equality ignores Kind, so replacing a
    				// Local 10:00 with a Utc 10:00 of the same ticks counts as no change and is
    				// neither stored nor announced.
    				DateTime? temp = value;
    				if (temp == _createDate)
    				{
    					return;
    				}
    				// The field is written before OnPropertyChanged runs, so any code reached from
    				// that call that reads CreateDate already sees the new value.
    				_createDate = value;
    				// This name string, like the one in every setter below, is a literal rather
    				// than nameof, so renaming the property means updating the text by hand to
    				// keep them matching.
    				OnPropertyChanged(value, "CreateDate");
    			}
    	}
    	/// <summary>
    	/// Starts as null, so assigning null to a fresh instance returns early and
    	/// OnPropertyChanged is not called.
    	/// </summary>
    	private DateTime? _createDate;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Id", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Task Id")]
        public virtual Int32? TaskId
    	{
    			get {
    				return _taskId;
    			}
    			set {
    				// For Int32? the check treats null and 0 as different: going from null to 0
    				// stores 0 and calls OnPropertyChanged, while assigning 0 over 0 returns
    				// early.
    				Int32? temp = value;
    				if (temp == _taskId)
    				{
    					return;
    				}
    				_taskId = value;
    				OnPropertyChanged(value, "TaskId");
    			}
    	}
    	private Int32? _taskId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Status")]
        public virtual TaskStatus? Status
    	{
    			get {
    				return _status;
    			}
    			set {
    				// Enum values compare by their underlying number; null differs from every
    				// member, so clearing a set status back to null still stores it and raises a
    				// notice.
    				TaskStatus? temp = value;
    				if (temp == _status)
    				{
    					return;
    				}
    				_status = value;
    				OnPropertyChanged(value, "Status");
    			}
    	}
    	private TaskStatus? _status;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Criticality", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Criticality")]
        public virtual TaskCriticality? Criticality
    	{
    			get {
    				return _criticality;
    			}
    			set {
    				TaskCriticality? temp = value;
    				if (temp == _criticality)
    				{
    					return;
    				}
    				_criticality = value;
    				OnPropertyChanged(value, "Criticality");
    			}
    	}
    	private TaskCriticality? _criticality;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Description")]
        public virtual string Description
    	{
    			get {
    				return _description;
    			}
    			set {
    				// Strings compare by ordinal value, so a different instance with the same
    				// characters returns early, while "Abc" over "abc" is a change. Null and the
    				// empty string also differ, so assigning "" over null stores it and raises a
    				// notice.
    				if (value == _description)
    				{
    					return;
    				}
    				_description = value;
    				OnPropertyChanged(value, "Description");
    			}
    	}
    	private string _description;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Due Date", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Due Date")]
        public virtual DateTime? DueDate
    	{
    			get {
    				return _dueDate;
    			}
    			set {
    				DateTime? temp = value;
    				if (temp == _dueDate)
    				{
    					return;
    				}
    				_dueDate = value;
    				OnPropertyChanged(value, "DueDate");
    			}
    	}
    	private DateTime? _dueDate;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Type", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Task Type")]
        public virtual TaskType? TaskType
    	{
    			// The property has the same name as its enum type; C#'s rule for a member named
    			// like its own type lets TaskType? below resolve to the enum rather than to this
    			// property.
    			get {
    				return _taskType;
    			}
    			set {
    				TaskType? temp = value;
    				if (temp == _taskType)
    				{
    					return;
    				}
    				_taskType = value;
    				OnPropertyChanged(value, "TaskType");
    			}
    	}
    	private TaskType? _taskType;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient to whom the Task pertains.", ParentTable = "")]
    	[DisplayName("Patient")]
        public virtual string PatientDisplayName
    	{
    			get {
    				return _patientDisplayName;
    			}
    			set {
    				// Display names are held as plain text, separate from any id, so changing
    				// PatientId does not update this value; callers set both.
    				if (value == _patientDisplayName)
    				{
    					return;
    				}
    				_patientDisplayName = value;
    				OnPropertyChanged(value, "PatientDisplayName");
    			}
    	}
    	private string _patientDisplayName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "AKA", Description = "", Hint = "Other alliases for the Patient to whom the Task pertains.", ParentTable = "")]
    	[DisplayName("AKA")]
        public virtual string PatientAka
    	{
    			get {
    				return _patientAka;
    			}
    			set {
    				if (value == _patientAka)
    				{
    					return;
    				}
    				_patientAka = value;
    				OnPropertyChanged(value, "PatientAka");
    			}
    	}
    	private string _patientAka;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Progress User", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Progress User")]
        public virtual string InProgressByUserDisplayName
    	{
    			get {
    				return _inProgressByUserDisplayName;
    			}
    			set {
    				if (value == _inProgressByUserDisplayName)
    				{
    					return;
    				}
    				_inProgressByUserDisplayName = value;
    				OnPropertyChanged(value, "InProgressByUserDisplayName");
    			}
    	}
    	private string _inProgressByUserDisplayName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Created By", Description = "", Hint = "The user that created this task.", ParentTable = "")]
    	[DisplayName("Created By")]
        public virtual string CreateUserDisplayName
    	{
    			get {
    				return _createUserDisplayName;
    			}
    			set {
    				if (value == _createUserDisplayName)
    				{
    					return;
    				}
    				_createUserDisplayName = value;
    				OnPropertyChanged(value, "CreateUserDisplayName");
    			}
    	}
    	private string _createUserDisplayName;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Tag", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Task Tag")]
        public virtual string TaskTag
    	{
    			get {
    				return _taskTag;
    			}
    			set {
    				if (value == _taskTag)
    				{
    					return;
    				}
    				_taskTag = value;
    				OnPropertyChanged(value, "TaskTag");
    			}
    	}
    	private string _taskTag;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assigned User(s)", Description = "", Hint = "The user(s) to whom the Task is assigned.", ParentTable = "")]
    	[DisplayName("Assigned User(s)")]
        public virtual string AssignedUsers
    	{
    			get {
    				return _assignedUsers;
    			}
    			set {
    				// Assigned users arrive as one string, so the whole text is compared: any
    				// difference in order, spacing or case between old and new text counts as a
    				// change and raises a notice.
    				if (value == _assignedUsers)
    				{
    					return;
    				}
    				_assignedUsers = value;
    				OnPropertyChanged(value, "AssignedUsers");
    			}
    	}
    	private string _assignedUsers;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Requires Signoff", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Requires Signoff")]
        public virtual bool? RequiresSignOff
    	{
    			get {
    				return _requiresSignOff;
    			}
    			set {
    				// Boolean? has three states, null, false and true, and any move between them
    				// raises a notice; for example null to false is a change, even though false is
    				// what a plain bool would start as.
    				Boolean? temp = value;
    				if (temp == _requiresSignOff)
    				{
    					return;
    				}
    				_requiresSignOff = value;
    				OnPropertyChanged(value, "RequiresSignOff");
    			}
    	}
    	private bool? _requiresSignOff;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "System Generated", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("System Generated")]
        public virtual bool? SystemGenerated
    	{
    			get {
    				return _systemGenerated;
    			}
    			set {
    				Boolean? temp = value;
    				if (temp == _systemGenerated)
    				{
    					return;
    				}
    				_systemGenerated = value;
    				OnPropertyChanged(value, "SystemGenerated");
    			}
    	}
    	private bool? _systemGenerated;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Created By User Id", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Created By User Id")]
        public virtual Int32? CreatedByUserId
    	{
    			get {
    				return _createdByUserId;
    			}
    			set {
    				Int32? temp = value;
    				if (temp == _createdByUserId)
    				{
    					return;
    				}
    				_createdByUserId = value;
    				OnPropertyChanged(value, "CreatedByUserId");
    			}
    	}
    	private Int32? _createdByUserId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Can Delete", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Can Delete")]
        public virtual bool CanDelete
    	{
    			get {
    				return _canDelete;
    			}
    			set {
    				// CanDelete is a plain bool that starts false, so assigning false to a new
    				// instance returns early, and OnPropertyChanged first runs when the value
    				// becomes true.
    				if (value == _canDelete)
    				{
    					return;
    				}
    				_canDelete = value;
    				OnPropertyChanged(value, "CanDelete");
    			}
    	}
    	private bool _canDelete;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Follow Ups", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Has Follow Ups")]
        public virtual bool? HasFollowUps
    	{
    			get {
    				return _hasFollowUps;
    			}
    			set {
    				Boolean? temp = value;
    				if (temp == _hasFollowUps)
    				{
    					return;
    				}
    				_hasFollowUps = value;
    				OnPropertyChanged(value, "HasFollowUps");
    			}
    	}
    	private bool? _hasFollowUps;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Img Type Id", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Img Type Id")]
        public virtual Int32? ImgTypeId
    	{
    			get {
    				return _imgTypeId;
    			}
    			set {
    				Int32? temp = value;
    				// Same nullable integer rule as the other ids: null to 0 is a change, 0 to 0
    				// is not.
    				if (temp == _imgTypeId)
    				{
    					return;
    				}
    				_imgTypeId = value;
    				OnPropertyChanged(value, "ImgTypeId");
    			}
    	}
    	private Int32? _imgTypeId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Signoff Status", Description = "", Hint = "Information regarding the status of the sign-off/cosign if any.", ParentTable = "")]
    	[DisplayName("Signoff Status")]
        public virtual string SignOffStatus
    	{
    			get {
    				return _signOffStatus;
    			}
    			set {
    				if (value == _signOffStatus)
    				{
    					return;
    				}
    				_signOffStatus = value;
    				OnPropertyChanged(value, "SignOffStatus");
    			}
    	}
    	private string _signOffStatus;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Signoff Date", Description = "", Hint = "The date this task was signed off.", ParentTable = "")]
    	[DisplayName("Signoff Date")]
        public virtual DateTime? SignOffDate
    	{
    			get {
    				return _signOffDate;
    			}
    			set {
    				DateTime? temp = value;
    				if (temp == _signOffDate)
    				{
    					return;
    				}
    				// Assigning null over a stored date clears it and still raises a notice,
    				// because a null and a non-null DateTime? are unequal.
    				_signOffDate = value;
    				OnPropertyChanged(value, "SignOffDate");
    			}
    	}
    	private DateTime? _signOffDate;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Signoff Type", Description = "", Hint = "sign-off/cosign.", ParentTable = "")]
    	[DisplayName("Signoff Type")]
        public virtual SignOffType? SignOffType
    	{
    			get {
    				return _signOffType;
    			}
    			set {
    				// As with TaskType, the property shares its enum type's name, and SignOffType?
    				// in this declaration resolves to the enum.
    				SignOffType? temp = value;
    				if (temp == _signOffType)
    				{
    					return;
    				}
    				_signOffType = value;
    				OnPropertyChanged(value, "SignOffType");
    			}
    	}
    	private SignOffType? _signOffType;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Patient Id")]
        public virtual Int32? PatientId
    	{
    			get {
    				return _patientId;
    			}
    			set {
    				Int32? temp = value;
    				if (temp == _patientId)
    				{
    					return;
    				}
    				// PatientId and PatientDisplayName are independent fields; setting one leaves
    				// the other as it was.
    				_patientId = value;
    				OnPropertyChanged(value, "PatientId");
    			}
    	}
    	private Int32? _patientId;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Restricted", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Patient Restricted")]
        public virtual bool CurrentUserCanAccess
    	{
    			get {
    				return _currentUserCanAccess;
    			}
    			set {
    				// CurrentUserCanAccess also starts false, so until a caller assigns true the
    				// getter reports false and no notice has been raised for it.
    				if (value == _currentUserCanAccess)
    				{
    					return;
    				}
    				_currentUserCanAccess = value;
    				OnPropertyChanged(value, "CurrentUserCanAccess");
    			}
    	}
    	private bool _currentUserCanAccess;
    	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log", Description = "", Hint = "", ParentTable = "")]
    	[DisplayName("Log")]
        public virtual string Log
    	{
    			get {
    				return _log;
    			}
    			set {
    				// Log is replaced as a whole string; adding text means assigning the full new
    				// string, which is then compared character by character against the old one
    				// before it is stored.
    				if (value == _log)
    				{
    					return;
    				}
    				_log = value;
    				OnPropertyChanged(value, "Log");
    			}
    	}
    	private string _log;
    }
}
