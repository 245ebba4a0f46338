/*
 * Collects the input for creating a task: its type, tag, criticality, sign-off settings, note,
 * description, due date, patient, linked object, assignee ids and whether to create one task per
 * assignee. TaskType, RequiresSignOff and SystemGenerated carry both PropertyDescription Required
 * = true and the DataAnnotations Required attribute. Validation through DataAnnotations therefore
 * rejects the model while any of those three is null. Every property stores its value through a
 * setter that first compares with the current value, but for TaskAssignees that comparison is by
 * list reference only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using TorsaNia.UI.Code.Data.Tasks;


namespace TorsaNia.UI.Code.Data
{
public  class NewTaskModelBase : ModelBase
{
        /// <summary>
        /// The property is nullable, so a fresh model has no type chosen. RequiredAttribute fails
        /// on null, so validation reports "Type is required" until a value is set. Any enum value
        /// then passes, including the enum's default.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "The type of Task.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Type")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Type is required")]
        public virtual  System.Nullable<TaskType> TaskType 
        {
            get { return _taskType; }
            set
            { 
            // The lifted == on nullable enums treats null and null as equal and null versus any
            // value as unequal. Clearing an already-null type is therefore a no-op.
            if(value == _taskType)
                return;
            _taskType = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<TaskType> _taskType;
    
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "The Tag applied to the Task.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Tag")]
        public virtual  System.Nullable<int> TaskTagId 
        {
            get { return _taskTagId; }
            set
            { 
            if(value == _taskTagId)
                return;
            _taskTagId = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<int> _taskTagId;
    
        /// <summary>
        /// Example: a RequiresSignOff of null fails validation with "Requires Signoff is required".
        /// A value of false passes, because for non-string values RequiredAttribute only checks for
        /// null.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Requires Signoff", Description = "", Hint = "If true, this task requires a signoff/cosign.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Requires Signoff")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Requires Signoff is required")]
        public virtual  System.Nullable<bool> RequiresSignOff 
        {
            get { return _requiresSignOff; }
            set
            { 
            if(value == _requiresSignOff)
                return;
            _requiresSignOff = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<bool> _requiresSignOff;
    
        /// <summary>
        /// The display label is "Note" while the member is named LogComment. Code that binds or
        /// serializes by member name has to use LogComment.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Note")]
        public virtual  string LogComment 
        {
            get { return _logComment; }
            set
            { 
            if(value == _logComment)
                return;
            _logComment = value;
            OnPropertyChanged(value); 
            }
        }
        private string _logComment;
    
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Criticality", Description = "", Hint = "The criticality of the Task.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Criticality")]
        public virtual  TaskCriticality? Criticality 
        {
            get { return _criticality; }
            set
            { 
            if(value == _criticality)
                return;
            _criticality = value;
            OnPropertyChanged(value); 
            }
        }
        private TaskCriticality? _criticality;
    
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "A detailed description of the work that comprises the Task.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Description")]
        public virtual  string Description 
        {
            get { return _description; }
            set
            { 
            if(value == _description)
                return;
            _description = value;
            OnPropertyChanged(value); 
            }
        }
        private string _description;
    
        /// <summary>
        /// The setter stores the full DateTime as given and never strips the time part. DateTime ==
        /// compares ticks and ignores Kind. A value with equal ticks but a different Kind is
        /// therefore treated as unchanged and not stored.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Due By", Description = "", Hint = "The date the Task is to be completed by.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Due By")]
        public virtual  System.Nullable<System.DateTime> DueDate 
        {
            get { return _dueDate; }
            set
            { 
            if(value == _dueDate)
                return;
            _dueDate = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<System.DateTime> _dueDate;
    
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sign Off Type", Description = "", Hint = "The Sign off Type assigned to the Task.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Sign Off Type")]
        public virtual  SignOffType? SignOffType 
        {
            get { return _signOffType; }
            set
            { 
            if(value == _signOffType)
                return;
            _signOffType = value;
            OnPropertyChanged(value); 
            }
        }
        private SignOffType? _signOffType;
    
        /// <summary>
        /// Null here means no patient was chosen. As with LinkedObjectId, assigning null to a field
        /// that is already null returns early with no call.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Task is related to.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Patient")]
        public virtual  System.Nullable<int> PatientId 
        {
            get { return _patientId; }
            set
            { 
            if(value == _patientId)
                return;
            _patientId = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<int> _patientId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Linked Object Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Linked Object Id")]
        public virtual  System.Nullable<int> LinkedObjectId 
        {
            get { return _linkedObjectId; }
            set
            { 
            if(value == _linkedObjectId)
                return;
            _linkedObjectId = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<int> _linkedObjectId;
    
        /// <summary>
        /// Required on a nullable bool means validation accepts false and true and rejects only
        /// null. A new model fails until this is set explicitly.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "System Generated", Description = "", Hint = "Indicates if the Task was system-generated.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("System Generated")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "System Generated is required")]
        public virtual  System.Nullable<bool> SystemGenerated 
        {
            get { return _systemGenerated; }
            set
            { 
            if(value == _systemGenerated)
                return;
            _systemGenerated = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<bool> _systemGenerated;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Assignees", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Task Assignees")]
        public virtual  List<int> TaskAssignees 
        {
            get { return _taskAssignees; }
            set
            { 
            // List == is reference equality. Assigning a new list with the same ids still stores
            // it and calls OnPropertyChanged. Calling Add or Remove on the current list bypasses
            // this setter and makes no call.
            if(value == _taskAssignees)
                return;
            _taskAssignees = value;
            OnPropertyChanged(value); 
            }
        }
        /// <summary>
        /// The field starts as an empty list, so callers can add ids without a null check.
        /// Assigning null through the setter replaces it with null.
        /// </summary>
        private List<int> _taskAssignees = new List<int>();
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Individual", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Create Individual")]
        public virtual  bool CreateIndividualTasks 
        {
            get { return _createIndividualTasks; }
            set
            { 
            // This flag defaults to false. Nothing in this class checks it against TaskAssignees,
            // so it can be true even with zero or one assignee.
            if(value == _createIndividualTasks)
                return;
            _createIndividualTasks = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _createIndividualTasks;
}
}
