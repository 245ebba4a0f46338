/*
 * Read-only row model for task lists, copied field by field from a task finder view. When the
 * caller fails the restricted-record check, only the task description and log are replaced with
 * the word "Restricted", while patient names, assigned users and every other field are copied
 * unchanged. The check result is also passed on, so the client can tell masked text from real
 * text.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class TaskFinderViewModel
    {
        /// <summary>
        /// passedRestrictedCheck is the caller's verdict on access to this task's restricted data,
        /// and the constructor does no check of its own but uses the flag as given.
        /// </summary>
        public TaskFinderViewModel(TaskFinderView view, bool passedRestrictedCheck)
        {
            CreateDate = view.CreateDate;
            TaskId = view.TaskId;
            Status = view.Status;
            Criticality = view.Criticality;
            // Masked when the check fails, so any description text becomes "Restricted".
            Description = passedRestrictedCheck ? view.Description : "Restricted";
            DueDate = view.DueDate;
            TaskType = view.TaskType;
            // Patient name and alias are copied even when the check fails, because only
            // Description and Log are masked.
            PatientDisplayName = view.PatientDisplayName;
            PatientAka = view.PatientAka;
            InProgressByUserDisplayName = view.InProgressByUserDisplayName;
            CreateUserDisplayName = view.CreateUserDisplayName;
            TaskTag = view.TaskTag;
            // AssignedUsers comes from the view as one value and is passed through as is, not
            // split into a list.
            AssignedUsers = view.AssignedUsers;
            RequiresSignOff = view.RequiresSignOff;
            SystemGenerated = view.SystemGenerated;
            CreatedByUserId = view.CreatedByUserId;
            CanDelete = view.CanDelete;
            HasFollowUps = view.HasFollowUps;
            ImgTypeId = view.ImgTypeId;
            SignOffStatus = view.SignOffStatus;
            SignOffDate = view.SignOffDate;
            SignOffType = view.SignOffType;
            PatientId = view.PatientId;

            // True exactly when the check passed, so the client can tell whether Description and
            // Log hold real text.
            CurrentUserCanAccess = passedRestrictedCheck;
            // Masked the same way as Description, so a failed check hides both free-text fields.
            Log = passedRestrictedCheck
                ? view.Log
                : "Restricted";
        }

        [PropertyDescription(Label = "Create Date")]
        public DateTime? CreateDate { get; set; }
        [PropertyDescription(Label = "Task Id")]
        public int? TaskId { get; set; }
        [PropertyDescription(Label = "Status")]
        public TaskStatus? Status { get; set; }
        [PropertyDescription(Label = "Criticality")]
        public TaskCriticality? Criticality { get; set; }
        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }
        [PropertyDescription(Label = "Due Date")]
        public DateTime? DueDate { get; set; }
        [PropertyDescription(Label = "Task Type")]
        public TaskType? TaskType { get; set; }
        [PropertyDescription(LogicalFieldType = default(LogicalFieldType), Label = "Patient", Hint = "The Patient to whom the Task pertains.")]
        public string PatientDisplayName { get; set; }
        [PropertyDescription(LogicalFieldType = default(LogicalFieldType), Label = "AKA", Hint = "Other alliases for the Patient to whom the Task pertains.")]
        public string PatientAka { get; set; }
        [PropertyDescription(Label = "Progress User")]
        public string InProgressByUserDisplayName { get; set; }
        [PropertyDescription(Label = "Created By", Hint = "The user that created this task.")]
        public string CreateUserDisplayName { get; set; }
        [PropertyDescription(Label = "Task Tag")]
        public string TaskTag { get; set; }
        [PropertyDescription(Label = "Assigned User(s)", Hint = "The user(s) to whom the Task is assigned.")]
        public string AssignedUsers { get; set; }
        [PropertyDescription(Label = "Requires Signoff")]
        public bool? RequiresSignOff { get; set; }
        [PropertyDescription(Label = "System Generated")]
        public bool? SystemGenerated { get; set; }
        [PropertyDescription(Label = "Created By User Id")]
        public int? CreatedByUserId { get; set; }
        /// <summary>
        /// CanDelete and CurrentUserCanAccess are the only non-nullable flags here, so they always
        /// reach the client as true or false.
        /// </summary>
        [PropertyDescription(Label = "Can Delete")]
        public bool CanDelete { get; set; }
        [PropertyDescription(Label = "Has Follow Ups")]
        public bool? HasFollowUps { get; set; }                    
        [PropertyDescription(Label = "Img Type Id")]
        public int? ImgTypeId { get; set; }
        [PropertyDescription(Label = "Signoff Status", Hint = "Information regarding the status of the sign-off/cosign if any.")]
        public string SignOffStatus { get; set; }
        [PropertyDescription(Label = "Signoff Date", Hint = "The date this task was signed off.")]
        public DateTime? SignOffDate { get; set; }
        [PropertyDescription(Label = "Signoff Type", Hint = "sign-off/cosign.")]
        public SignOffType? SignOffType { get; set; }
        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }
        /// <summary>
        /// Despite the label, the value is true when the caller passed the restricted check, not
        /// when the patient is restricted.
        /// </summary>
        [PropertyDescription(Label = "Patient Restricted")]
        public bool CurrentUserCanAccess { get; set; }
        [PropertyDescription(Label = "Log")]
        public string Log { get; set; }
    }
}
