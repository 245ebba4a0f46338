/*
 * Declares task operations: fetch, delete, and building a new task from a NewTaskModel before
 * saving it. It also covers the details of a linked object, the working task types, follow-up
 * tasks, validation, reassignment, and the next sign or cosign task for an object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Tasks;

public interface ITaskRepo
{
    Task<RepoServiceResult<TaskModel>> Get(int id);
    Task<RepoServiceResult<NoValueResponse>> Delete(int id);
    Task<RepoServiceResult<TaskModel>> GetNewTask(NewTaskModel from);

    Task<RepoServiceResult<SingleValueResponse<string>>> GetLinkedObjectDetails(TaskType taskType,
        int linkedObjectId);

    Task<RepoServiceResult<List<TaskType>>> GetWorkingTaskTypes();
    /// <summary>
    /// Saving a TaskSaveModel returns one task.
    /// </summary>
    Task<RepoServiceResult<TaskModel>> Save(TaskSaveModel entity);
    /// <summary>
    /// Saving a NewTaskModel returns a list of tasks instead of a single one.
    /// </summary>
    Task<RepoServiceResult<List<TaskModel>>> Save(NewTaskModel entity);
    Task<RepoServiceResult<List<TaskModel>>> FollowupTasks(int taskId);
    /// <summary>
    /// Validation returns no value, so the outcome can be read only from the repo result.
    /// </summary>
    Task<RepoServiceResult<NoValueResponse>> ValidateTask(TaskModel Task);
    Task<RepoServiceResult<NoValueResponse>> Reassign(ReassignModel model);
    Task<RepoServiceResult<TaskModel>> GetNextSignCosignTask(TaskType taskType, int objectId);
}
