/*
 * Carries a reassignment request for an existing task: the required task id, an optional
 * criticality, a log comment and a list of assignee models. TaskId, Criticality and LogComment
 * store their values through the compare, store, notify setter. TaskAssignees is an auto-property,
 * so assigning it never calls OnPropertyChanged.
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
public  class ReassignModelBase : ModelBase
{
        /// <summary>
        /// Required on a nullable int makes validation fail with "Task Id is required" while the id
        /// is null. Any number passes, including 0.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Task Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Task Id is required")]
        public virtual  System.Nullable<int> TaskId 
        {
            get { return _taskId; }
            set
            { 
            if(value == _taskId)
                return;
            _taskId = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<int> _taskId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Criticality", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Criticality")]
        public virtual  TaskCriticality? Criticality 
        {
            get { return _criticality; }
            set
            { 
            // A null criticality means none was given. Setting null over null, or a value over the
            // same value, returns without a call.
            if(value == _criticality)
                return;
            _criticality = value;
            OnPropertyChanged(value); 
            }
        }
        private TaskCriticality? _criticality;
    
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log Comment", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Log Comment")]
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
    
        /// <summary>
        /// The list starts empty. Neither replacing the list nor changing its items calls
        /// OnPropertyChanged, so anything relying on those calls does not see assignee edits.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assignees", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Assignees")]
        public virtual  List<TaskDravivelUserModel> TaskAssignees { get; set;} = new List<TaskDravivelUserModel>();
}
}
