/*
 * Read-only repository over the TaskFinderView endpoint: one row by task id, a search by args
 * model, and lookups keyed by task type and an object id.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskFinderViewRepo : RepoBase, ITaskFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    public TaskFinderViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "TaskFinderView";
    }

    public Task<RepoServiceResult<TaskFinderViewModel>> Get(int taskId)
    {
        var url = $"{ServiceEndpoint}/{taskId}";
        return repoUtil.Get<TaskFinderViewModel>(url);
    }

    public Task<RepoServiceResult<List<TaskFinderViewModel>>> Search(TaskFinderSearchArgsModel argsModel)
    {
        // Search uses its own /search path rather than passing the args to the bare endpoint.
        var url = ServiceEndpoint + "/search";
        return repoUtil.Get<List<TaskFinderViewModel>, TaskFinderSearchArgsModel>(url, argsModel);
    }

    public Task<RepoServiceResult<List<TaskFinderViewModel>>> GetAssociatedTasks(TaskType taskType, int sourceObjectId)
    {
        // TaskType is cast to int so the path carries its number, e.g. a type with value 2 and
        // object 15 gives TaskFinderView/associatedTasks/2/15.
        var url = $"{ServiceEndpoint}/associatedTasks/{(int)taskType}/{sourceObjectId}";
        return repoUtil.Get<List<TaskFinderViewModel>>(url);
    }

    public Task<RepoServiceResult<TaskFinderViewModel>> GetNextTaskToBeCompletedOrLast(TaskType taskType, int objectId)
    {
        var url = $"{ServiceEndpoint}/GetNextTaskToBeCompletedOrLast/{(int)taskType}/{objectId}";
        return repoUtil.Get<TaskFinderViewModel>(url);
    }
}
