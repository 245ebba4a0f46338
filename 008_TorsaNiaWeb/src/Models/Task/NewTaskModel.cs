/*
 * Carries the fields a client submits to create a task, checks them, and copies them onto a new
 * task entity. Validate runs the inherited checks, then confirms that the chosen tag belongs to
 * the chosen task type and that at least one assignee is given. NewTaskModelMapper.MapToEntity
 * then fills a TaskBLL from the model. When a linked object id is supplied, it asks GetPatientId
 * to resolve that object's patient through the finder, so a link to another patient's record is
 * rejected. Records that hang off an encounter are resolved in two hops by TestEncRelated: first
 * the record, then its encounter, then that encounter's patient.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class NewTaskModel : ModelBase
    {
        /// <summary>
        /// Returns true only when neither the inherited checks nor the two checks below recorded an
        /// error, since all of them add to the same ValidationErrors list.
        /// </summary>
        public new bool Validate(IEntityFinder finder)
        {
            // The parameterless call resolves to the inherited validation, which runs first so
            // that its errors count toward the result returned at the end.
            this.Validate();

            if (this.TaskTagId.HasValue)
            {
                var tag = finder.SafeLoad<TaskTagBLL>(this.TaskTagId.Value);
                // A tag id that loads nothing gives null here, so the check fails whenever
                // TaskType is set; for example, tag 4 of type General on a PatientCase task adds
                // the error.
                if (tag?.TaskType != this.TaskType)
                {
                    this.ValidationErrors.Add(new PropertyValidationError("The selected tag is not valid for the selected task type.", nameof(TaskTagId)));
                }

            }

            // Only the count is checked, so repeated user ids still pass.
            if (this.TaskAssignees.Count == 0)
            {
                this.ValidationErrors.Add(new BaseValidationError("A task must be assigned to at least one user."));
            }

            return this.ValidationErrors.Count == 0;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Type", Hint = "The type of Task.", Required = true, Scale = 0)]
        public TaskType? TaskType { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Tag", Hint = "The Tag applied to the Task.", Required = false, Scale = 0)]
        public int? TaskTagId { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Requires Signoff", Hint = "If true, this task requires a signoff/cosign.", Required = true, Scale = 0)]
        public bool? RequiresSignOff { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Note", Hint = "", Required = false, Scale = 0)]
        public string LogComment { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Criticality", Hint = "The criticality of the Task.", Required = false, Scale = 0)]
        public TaskCriticality? Criticality { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Description", Hint = "A detailed description of the work that comprises the Task.", Required = false, Scale = 0)]
        public string Description { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Due By", Hint = "The date the Task is to be completed by.", Required = false, Scale = 0)]
        public DateTime? DueDate { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Sign Off Type", Hint = "The Sign off Type assigned to the Task.", Required = false, Scale = 0)]
        public SignOffType? SignOffType { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Patient", Hint = "The Patient that the Task is related to.", Required = false, Scale = 0)]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Linked Object Id")]
        public int? LinkedObjectId { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "System Generated", Hint = "Indicates if the Task was system-generated.", Required = true, Scale = 0)]
        public bool? SystemGenerated { get; set; }

        [PropertyDescription(Label = "Create Individual")]
        public bool CreateIndividualTasks { get; set; }

        [PropertyDescription(Label = "Task Assignees")]
        public List<int> TaskAssignees { get; set; } = new List<int>();
    }

    /// <summary>
    /// Uses the factory to build assignee entities and the finder to load linked records when
    /// checking that they belong to the same patient.
    /// </summary>
    public class NewTaskModelMapper
    {
        private readonly IEntityFactory entityFactory;
        private readonly IEntityFinder finder;


        public NewTaskModelMapper(IEntityFactory entityFactory, IEntityFinder finder)
        {
            this.entityFactory = entityFactory;
            this.finder = finder;
        }

        /// <summary>
        /// The task always starts in Created status and is attributed to currentUser, whatever the
        /// model holds.
        /// </summary>
        public void MapToEntity(NewTaskModel model, TaskBLL entity, DravivelUserBLL currentUser)
        {
            entity.CreatedByUserId = currentUser.DravivelUserId;
            entity.TaskType = model.TaskType;
            entity.Status = TaskStatus.Created;
            entity.LogComment = model.LogComment;
            entity.DueDate = model.DueDate;
            // A missing flag becomes false, the default for bool; RequiresSignOff below is handled
            // the same way.
            entity.SystemGenerated = model.SystemGenerated ?? default;

            entity.TaskTagId = model.TaskTagId;
            entity.Criticality = model.Criticality;
            entity.Description = model.Description;

            entity.SignOffType = model.SignOffType;
            entity.RequiresSignOff = model.RequiresSignOff ?? default;

            entity.PatientId = model.PatientId;
            // PatientId is written before this check, so if the exception below is thrown the
            // entity already holds the fields set above but no LinkedObjectId.
            if (model.LinkedObjectId.HasValue)
            {
                // need to check that stuff is consistent.
                var (found, relatedPatId) = this.GetPatientId(model);
                // Throws only when the linked record's patient is known and differs; General tasks
                // report found as false and skip the check. A linked record that fails to load
                // gives null, which passes only when PatientId is also null. Example: an
                // EncProcedure link whose encounter belongs to patient 7, sent with PatientId 5,
                // throws.
                if (found && model.PatientId != relatedPatId)
                {
                    throw new SuspiciousArgumentsException(
                        $"{nameof(model.LinkedObjectId)} is not related to the same patient as the specified patient.");
                }

                entity.LinkedObjectId = model.LinkedObjectId;
            }

            // Each id, in order and including repeats, becomes its own assignee entity added to
            // the task.
            foreach (var taskAssignee in model.TaskAssignees)
            {
                var assignee = this.entityFactory.Create<TaskDravivelUserBLL>();
                assignee.DravivelUserId = taskAssignee;
                entity.AllTaskAssignees.Add(assignee);
            }
        }

        // ReSharper disable once InconsistentNaming
        public (bool, int? enc_id) GetPatientId(NewTaskModel model)
        {
            // Returns whether the task type ties the linked record to a patient, plus that
            // patient's id, which is null when the record or its encounter cannot be loaded. Reads
            // TaskType.Value and, for most types, LinkedObjectId.Value, so both are expected to be
            // set. PatientCase echoes the model's own PatientId.
            switch (model.TaskType.Value)
            {
                case TaskType.General:
                    return (false, null);
                case TaskType.PatientCase:
                    return (true, model.PatientId);
                case TaskType.DocumentCreatedEncounter:
                    // These types load the linked record directly and read its PatientId.
                    return (true, this.finder.SafeLoad<EncounterBLL>(model.LinkedObjectId.Value)?.PatientId);
                case TaskType.PatientImagingResult:
                    return (true, this.finder.SafeLoad<PatientImageBLL>(model.LinkedObjectId.Value)?.PatientId);
                case TaskType.EncProcedure:
                    // Encounter-scoped records carry no patient themselves; TestEncRelated loads
                    // the record, then its encounter, and reads the encounter's PatientId.
                    return this.TestEncRelated<ProcedureBLL>(model.LinkedObjectId, (p) => p.EncounterId.Value);
                case TaskType.EncLab:
                    return this.TestEncRelated<LabBLL>(model.LinkedObjectId, (p) => p.EncounterId.Value);
                case TaskType.EncLabResult:
                    // A lab result is one hop further out: its LabId feeds the lab lookup, so an
                    // unknown result id yields (true, null) through the null checks in
                    // TestEncRelated.
                    return TestEncRelated<LabBLL>(
                        this.finder.SafeLoad<LabResultBLL>(model.LinkedObjectId.Value)?.LabId,
                        p => p.EncounterId.Value);
                case TaskType.EncImmunization:
                    return this.TestEncRelated<ImmunizationBLL>(model.LinkedObjectId, (p) => p.EncounterId.Value);
                case TaskType.InboundReferral:
                    return (true, this.finder.SafeLoad<ReferralInboundBLL>(model.LinkedObjectId.Value)?.PatientId);
                case TaskType.OutboundReferral:
                    return (true, this.finder.SafeLoad<ReferralOutboundBLL>(model.LinkedObjectId.Value)?.PatientId);
                // All three medication task types resolve through the same MedicationBLL lookup.
                case TaskType.EncMedication:
                case TaskType.EncMedicationOrder:
                case TaskType.EncMedicationPrescription:
                    return TestEncRelated<MedicationBLL>(model.LinkedObjectId, (p) => p.EncounterId.Value);

                case TaskType.FormIndividualCompletion:
                    return (true, this.finder.SafeLoad<PatientFormBLL>(model.LinkedObjectId.Value)?.PatientId);
                case TaskType.EncRadiology:
                    return this.TestEncRelated<RadiologyBLL>(model.LinkedObjectId, (p) => p.EncounterId.Value);
                // Any other task type is refused with an exception rather than treated as
                // unrelated.
                default:
                    throw new DravivelException($"Task Type {model.TaskType} is not supported yet.");
            }
        }

        /// <summary>
        /// Always reports found as true. The patient id is null when no id is given or the record
        /// is not found; otherwise it is the PatientId of the encounter that getEncId picks from
        /// the loaded record.
        /// </summary>
        public (bool, int?) TestEncRelated<T>(int? idOfRelatedObject, Func<T, int> getEncId) where T : EntityBase
        {
            if (!idOfRelatedObject.HasValue)
            {
                return (true, null);
            }
            else
            {
                var proc = this.finder.SafeLoad<T>(idOfRelatedObject.Value);
                // ReSharper disable once PossibleInvalidOperationException
                return proc == null ? (true, null) : (true, this.finder.SafeLoad<EncounterBLL>(getEncId(proc))?.PatientId);
            }
        }
    }
}
