/*
 * Describes a reassignment request for an existing task and applies it as a partial update:
 * ReassignTaskMapper.Map writes only the parts of the model that were supplied and leaves the rest
 * of the task unchanged.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task;

[TypeScriptCodeGen]
public class ReassignModel : ModelBase
{
  public ReassignModel()
  {
    // Starting with an empty list lets Map read Count on a default-constructed model.
    this.TaskAssignees = new List<TaskDravivelUserModel>();
  }

  [PropertyDescription(Label = "Task Id", Required = true)]
  public int? TaskId { get; set; }

  [PropertyDescription(Label = "Criticality")]
  public TaskCriticality? Criticality { get; set; }

  [PropertyDescription(Label = "Log Comment", MaxLength = -1)]
  public string LogComment { get; set; }

  [PropertyDescription(Label = "Assignees")]
  [TypeScriptCodeGenReference("TaskDravivelUser", "./task/taskDravivelUser", false)]
  public List<TaskDravivelUserModel> TaskAssignees { get; set; }
}

public class ReassignTaskMapper
{
  private readonly IEntityFactory entityFactory;

  public ReassignTaskMapper(IEntityFactory entityFactory)
  {
    this.entityFactory = entityFactory;
  }

  public void Map(ReassignModel model, TaskBLL task)
  {
    if (model.Criticality.HasValue)
    {
      task.Criticality = model.Criticality;
    }

    // An empty list keeps the current assignees; a non-empty one replaces them all, with one new
    // entity per entry.
    if (model.TaskAssignees.Count > 0)
    {
      task.AllTaskAssignees.RemoveAll();
      foreach (var assignee in model.TaskAssignees)
      {
        var taskAssignee = this.entityFactory.Create<TaskDravivelUserBLL>();
        taskAssignee.DravivelUserId = assignee.DravivelUserId;
        task.AllTaskAssignees.Add(taskAssignee);
      }
    }

    // A null or empty comment leaves the existing log comment in place.
    if (!string.IsNullOrEmpty(model.LogComment))
    {
      task.LogComment = model.LogComment;
    }
  }
}
