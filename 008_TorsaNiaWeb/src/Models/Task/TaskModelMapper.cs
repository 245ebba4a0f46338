using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Task
{
    public class TaskModelMapper
    {
        private readonly IEntityFactory entityFactory;

        public TaskModelMapper(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public void MapToEntity(TaskModel model, TaskBLL entity)
        {
            entity.SetRowVersion(model.RowVersion);
            // These completion and progress fields are skipped by the bulk copy, so client values
            // never overwrite them.
            var excluded = new List<string>
            {
                nameof(TaskBLL.CompletedByUserId),
                nameof(TaskBLL.CompletedDate),
                nameof(TaskBLL.InProgressByUserId)
            };

            Mapper.MapAllExcept(model, entity, MapDirection.ToEntity, excluded);

            //Done to set these to null instead of 0 so can't insert data into an un-linked table.
            entity.TaskTagId = model.TaskTagId;
            entity.PatientId = model.PatientId;
            entity.PatientImageId = model.PatientImageId;
            entity.EncounterId = model.EncounterId;
            entity.LabId = model.LabId;
            entity.LabResultId = model.LabResultId;
            entity.ImmunizationId = model.ImmunizationId;
            entity.ProcedureId = model.ProcedureId;
            entity.RadiologyId = model.RadiologyId;
            entity.ReferralOutboundId = model.ReferralOutboundId;
            entity.ReferralInboundId = model.ReferralInboundId;
            entity.MedicationId = model.MedicationId;
            entity.PatientFormId = model.PatientFormId;

            //These are switches that needed names since they can no longer be the same.
            //We declare them here to make the switch and their types obvious.
            entity.Criticality = model.Criticality;
            entity.Description = model.Description;
            entity.SignOffType = model.SignOffType;

            //just in case its null.
            entity.RequiresSignOff = model.RequiresSignOff ?? false;

            // Remove any assignees
            entity.AllTaskAssignees
                .Where(a => model.TaskAssignees.All(e => e.DravivelUserId != a.DravivelUserId))
                .ToList()
                .ForEach(a => entity.AllTaskAssignees.Remove(a));

            // Add or update any assignees
            foreach (var assignee in model.TaskAssignees)
            {
                // Assignees are matched by DravivelUserId. If the model lists the same user twice,
                // the second entry maps onto the same entity instead of adding another.
                var entityAssignee = entity.AllTaskAssignees.FirstOrDefault(a => a.DravivelUserId == assignee.DravivelUserId);
                if (entityAssignee == null)
                {
                    // New assignee entities come from the factory and are added before mapping, so
                    // they are tracked on the task.
                    entityAssignee = entityFactory.Create<TaskDravivelUserBLL>();
                    entity.AllTaskAssignees.Add(entityAssignee);
                }
                assignee.MapToEntity(entityAssignee);
            }
        }
    }
}
