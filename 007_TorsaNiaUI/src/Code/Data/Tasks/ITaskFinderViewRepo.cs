/*
 * Declares task finder queries: one task by id, a search, the tasks associated with a source
 * object of a given task type, and the next task to complete or the last one for an object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Tasks;

public interface ITaskFinderViewRepo
{
    Task<RepoServiceResult<TaskFinderViewModel>> Get(int taskId);
    Task<RepoServiceResult<List<TaskFinderViewModel>>> Search(TaskFinderSearchArgsModel argsModel);
    Task<RepoServiceResult<List<TaskFinderViewModel>>> GetAssociatedTasks(TaskType taskType, int sourceObjectId);
    Task<RepoServiceResult<TaskFinderViewModel>> GetNextTaskToBeCompletedOrLast(TaskType taskType, int objectId);
}
