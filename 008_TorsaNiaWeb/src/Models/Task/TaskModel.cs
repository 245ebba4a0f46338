/*
 * Carries one task between client and entity, with its assignees as a list of assignee models.
 * When built from an entity, it copies the assignees, row version and permission flags and asks
 * the description helper for a text of the linked record. Validation requires at least one
 * assignee, and the entity check passes only while the task's links, type, tag, criticality and
 * description match the stored task.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class TaskModel : TaskModelBase
    {
        /// <summary>
        /// An empty list rather than null, so on a new model the Count check in InternalValidate
        /// runs and reports the missing assignee.
        /// </summary>
        public TaskModel()
        {
            TaskAssignees = new List<TaskDravivelUserModel>();
        }

        public TaskModel(TaskBLL bllObj, LinkedObjectDescriptionHelper descriptionHelper)
            : base(bllObj)
        {
            TaskAssignees = bllObj.AllTaskAssignees
                .Select(t => new TaskDravivelUserModel(t))
                .ToList();

            RowVersion = bllObj.RowVersion;
            Required = bllObj.Required;
            // These permission flags are copied from the entity only, so they stay false on a
            // model built with the parameterless constructor.
            CanChangeRequiresSignOff = bllObj.CanChangeRequiresSignOff;
            CanChangeSignOffType = bllObj.CanChangeSignOffType;
            // descriptionHelper must not be null, since it is called on every construction from an
            // entity.
            LinkedObjectDetails = descriptionHelper.GetDescription(bllObj);
        }

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            // An empty assignee list fails, and one or more entries pass, whether or not some are
            // duplicates.
            if (TaskAssignees.Count == 0)
            {
                ValidationErrors.Add(new BaseValidationError("A task must be assigned to at least one user."));
            }

            return ValidationErrors.Count == 0;
        }

        protected override bool InternalValidateAgainstEntity(TaskBLL entity)
        {
            // Returns false on any difference, for example PatientId 10 in the model against 12 in
            // the entity, while two null ids compare equal. Assignees are not compared, so they
            // may differ.
            return
                PatientId == entity.PatientId &&
                PatientImageId == entity.PatientImageId &&
                ParentTaskId == entity.ParentTaskId &&
                EncounterId == entity.EncounterId &&
                LabId == entity.LabId &&
                ImmunizationId == entity.ImmunizationId &&
                ProcedureId == entity.ProcedureId &&
                RadiologyId == entity.RadiologyId &&
                ReferralOutboundId == entity.ReferralOutboundId &&
                ReferralInboundId == entity.ReferralInboundId &&
                MedicationId == entity.MedicationId &&
                MedicationFillId == entity.MedicationFillId &&
                LabResultId == entity.LabResultId &&
                DradaraRenewalId == entity.DradaraRenewalId &&
                PatientFormId == entity.PatientFormId &&
                TaskType == entity.TaskType &&
                TaskTagId == entity.TaskTagId &&
                Criticality == entity.Criticality &&
                Description == entity.Description;
        }

        [PropertyDescription(Label = "Linked Object Details", MaxLength = -1)]
        public string LinkedObjectDetails { get; set; }
        [TypeScriptCodeGenReference("TaskDravivelUser", "./task/taskDravivelUser")]
        [PropertyDescription(Label = "Assignees")]
        public List<TaskDravivelUserModel> TaskAssignees { get; set; }
        [PropertyDescription(Label = "Do Not Create")]
        public bool DoNotCreate { get; set; }

        /// <summary>The version of the task the client read; TaskModelMapper hands it back to the record.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Required")]
        public bool Required { get; set; }
        [PropertyDescription(Label = "Can Change Requires Signoff")]
        public bool CanChangeRequiresSignOff { get; set; }
        [PropertyDescription(Label = "Can Change Sign Off Type")]
        public bool CanChangeSignOffType { get; set; }
    }
}
