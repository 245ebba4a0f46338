/*
 * Holds one task tag record: a tag name, a task type, sign-off settings, a default criticality and
 * description, the list of division ids it applies to, and audit fields. Each scalar setter
 * returns early when the new value equals the stored one. Otherwise it stores the value and calls
 * the inherited OnPropertyChanged with the value and a literal name. DivisionIds works the same
 * way but compares list references, so changes made inside the list never pass through its setter.
 * Validation rules come from DataAnnotations attributes, and UniqueNumber maps onto TaskTagId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Scalar properties are nullable, so an unset state can be told apart from a default value
    /// such as false or the first enum member.
    /// </summary>
    public class TaskTagModelBase : EntityModelBase
    {
        /// <summary>
        /// The list is created with the instance, so DivisionIds returns an empty, non-null list
        /// until a caller assigns another list or null. All other fields start null.
        /// </summary>
        private List<int> _divisionIds = new List<int>();
        private bool? _requiresSignOff;
        private TaskType? _taskType;
        private int? _taskTagId;
        private string _tag;
        private bool? _active;
        private TaskCriticality? _defaultCriticality;
        private string _defaultDescription;
        private SignOffType? _signOffType;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        /// <summary>
        /// DivisionIds carries no Required or MaxLength attribute, so DataAnnotations validation
        /// accepts an empty list and a null one alike.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Applicable Division", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Applicable Division")]
        public virtual List<int> DivisionIds
        {
            get { return _divisionIds; }
            set
            {
                // This is reference equality. Assigning a new list that holds the same ids
                // notifies, reassigning the same instance returns early, and calling Add or Remove
                // on the returned list bypasses the setter, so no notification is raised.
                if (value == _divisionIds)
                {
                    return;
                }
                // The caller's list instance is stored, not a copy, so later edits the caller
                // makes to that list show through DivisionIds without any notification.
                _divisionIds = value;
                this.OnPropertyChanged(value, "DivisionIds");
            }
        }

        /// <summary>
        /// Required on a bool? fails only for null, so sign-off must be set explicitly to true or
        /// false before validation passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Requires Sign Off", Description = "", Hint = "Indicates whether a Task with this Task Tag requires sign off.", ParentTable = "")]
        [DisplayName("Requires Sign Off")]
        [Required(ErrorMessage = "Requires Sign Off is required")]
        public virtual bool? RequiresSignOff
        {
            get { return _requiresSignOff; }
            set
            {
                if(value == _requiresSignOff)
                {
                    return;
                }
                _requiresSignOff = value;
                this.OnPropertyChanged(value, "RequiresSignOff"); 
            }
        }

        /// <summary>
        /// Required on a nullable enum checks only for null, so any TaskType value passes once
        /// assigned.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Type", Description = "", Hint = "Task Type.", ParentTable = "")]
        [DisplayName("Task Type")]
        [Required(ErrorMessage = "Task Type is required")]

        public virtual TaskType? TaskType
        {
            get { return _taskType; }
            set
            {
                // Lifted enum equality treats null and null as equal and null against any member
                // as different, so clearing a set value raises a notification.
                if(value == _taskType)
                {
                    return;
                }
                _taskType = value;
                this.OnPropertyChanged(value, "TaskType"); 
            }
        }

        /// <summary>
        /// TaskTagId is not required, so a new tag can validate with a null id. UniqueNumber reads
        /// and writes this same field.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Tag ID", Description = "", Hint = "Task Tag unique number.", ParentTable = "")]
        [DisplayName("Task Tag ID")]
        public virtual int? TaskTagId
        {
            get { return _taskTagId; }
            set
            {
                if(value == _taskTagId)
                {
                    return;
                }
                _taskTagId = value;
                this.OnPropertyChanged(value, "TaskTagId"); 
            }
        }

        /// <summary>
        /// Tag must be non-blank and at most 100 characters. A 101-character tag fails MaxLength,
        /// and an empty or whitespace-only tag fails Required.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "Tag Name.", ParentTable = "")]
        [DisplayName("Tag")]
        [MaxLength(100, ErrorMessage = "Tag exceeds maximum length of 100")]
        [Required(ErrorMessage = "Tag is required")]

        public virtual string Tag
        {
            get { return _tag; }
            set
            {
                if(value == _tag)
                {
                    return;
                }
                _tag = value;
                this.OnPropertyChanged(value, "Tag"); 
            }
        }

        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if Tag is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if(value == _active)
                {
                    return;
                }
                _active = value;
                this.OnPropertyChanged(value, "Active"); 
            }
        }

        /// <summary>
        /// DefaultCriticality is optional, so null passes validation. The setter compares it with
        /// lifted enum equality like TaskType.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Criticality", Description = "", Hint = "Default criticality for a Task Tag.", ParentTable = "")]
        [DisplayName("Default Criticality")]
        public virtual TaskCriticality? DefaultCriticality
        {
            get { return _defaultCriticality; }
            set
            {
                if(value == _defaultCriticality)
                {
                    return;
                }
                _defaultCriticality = value;
                this.OnPropertyChanged(value, "DefaultCriticality"); 
            }
        }

        /// <summary>
        /// DefaultDescription has no DataAnnotations length or Required attribute, so validation
        /// accepts null, empty and text of any length.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Description", Description = "", Hint = "Default description for a Task Tag.", ParentTable = "")]
        [DisplayName("Default Description")]
        public virtual string DefaultDescription
        {
            get { return _defaultDescription; }
            set
            {
                if(value == _defaultDescription)
                {
                    return;
                }
                _defaultDescription = value;
                this.OnPropertyChanged(value, "DefaultDescription"); 
            }
        }

        /// <summary>
        /// SignOffType is optional and its setter does not consult RequiresSignOff, so the two can
        /// be assigned in either order, and each raises only its own notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sign Off Type", Description = "", Hint = "Indicator of what type of Sign Off for a particular task is required. ", ParentTable = "")]
        [DisplayName("Sign Off Type")]
        public virtual SignOffType? SignOffType
        {
            get { return _signOffType; }
            set
            {
                if(value == _signOffType)
                {
                    return;
                }
                _signOffType = value;
                this.OnPropertyChanged(value, "SignOffType"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if(value == _createUser)
                {
                    return;
                }
                _createUser = value;
                this.OnPropertyChanged(value, "CreateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so the same instant stored
                // again, whether as Local or as Unspecified, is treated as unchanged.
                if(value == _createDate)
                {
                    return;
                }
                _createDate = value;
                this.OnPropertyChanged(value, "CreateDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if(value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                this.OnPropertyChanged(value, "UpdateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if(value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                this.OnPropertyChanged(value, "UpdateDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if(value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                this.OnPropertyChanged(value, "DeleteUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if(value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                this.OnPropertyChanged(value, "DeleteDate"); 
            }
        }

        /// <summary>
        /// RowVersion overrides a base member and is stored as a string. Assigning an equal string
        /// returns early without a notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if(value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                this.OnPropertyChanged(value, "RowVersion"); 
            }
        }


        /// <summary>
        /// Writes go through TaskTagId, so assigning UniqueNumber raises a notification named
        /// TaskTagId, and only when the id actually changes.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.TaskTagId; }
            set { this.TaskTagId = value; }
        }

        /// <summary>
        /// Both names are static and need no instance. FriendlyName is the spaced label, and
        /// EntityName is the same words joined together.
        /// </summary>
        public static string FriendlyName { get { return "Task Tag"; } }
        public static string EntityName { get { return "TaskTag"; } }

    }
}
