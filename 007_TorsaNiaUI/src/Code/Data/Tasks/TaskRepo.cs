/*
 * Task repository over the Task endpoint covering reads, deletion, saving, validation,
 * reassignment and follow-up lookups through repoUtil. Save is overloaded: a TaskSaveModel goes
 * through repoUtil.Put and returns one task, while a NewTaskModel goes through repoUtil.Post and
 * returns a list of tasks. GetNewTask passes a NewTaskModel to repoUtil.Get and gets a TaskModel
 * back.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskRepo : RepoBase, ITaskRepo
{
    private readonly RepoUtil repoUtil;

    public TaskRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "Task";
    }

    public Task<RepoServiceResult<TaskModel>> Get(int id)
    {
        var url = $"{ServiceEndpoint}/{id}";
        return repoUtil.Get<TaskModel>(url);
    }

    public Task<RepoServiceResult<NoValueResponse>> Delete(int id)
    {
        // The id follows a delete segment, e.g. Task/delete/4, rather than sitting directly under
        // the endpoint as in Get.
        var url = $"{ServiceEndpoint}/delete/{id}";
        return repoUtil.Delete<NoValueResponse>(url);
    }

    public Task<RepoServiceResult<TaskModel>> GetNewTask(NewTaskModel from)
    {
        var url = ServiceEndpoint + "/newtask";
        return repoUtil.Get<TaskModel, NewTaskModel>(url, from);
    }

    public Task<RepoServiceResult<SingleValueResponse<string>>> GetLinkedObjectDetails(TaskType taskType, int linkedObjectId)
    {
        // The task type is interpolated by its enum name here, while GetNextSignCosignTask casts
        // it to int, so the two paths differ in form.
        var url = $"{ServiceEndpoint}/linkedObjectDetails/{taskType}/{linkedObjectId}";

        return repoUtil.Get<SingleValueResponse<string>>(url);
    }

    public Task<RepoServiceResult<List<TaskType>>> GetWorkingTaskTypes()
    {
        var url = ServiceEndpoint + "/workingtypes";
        return repoUtil.Get<List<TaskType>>(url);
    }

    public Task<RepoServiceResult<TaskModel>> Save(TaskSaveModel saveModel)
    {
        return repoUtil.Put<TaskModel, TaskSaveModel>(saveModel, ServiceEndpoint);
    }

    public Task<RepoServiceResult<List<TaskModel>>> Save(NewTaskModel saveModel)
    {
        return repoUtil.Post<List<TaskModel>, NewTaskModel>(saveModel, ServiceEndpoint);
    }

    public Task<RepoServiceResult<List<TaskModel>>> FollowupTasks(int taskId)
    {
        string url = $"{ServiceEndpoint}/followuptasks/{taskId}";
        return repoUtil.Get<List<TaskModel>>(url);
    }

    public Task<RepoServiceResult<NoValueResponse>> ValidateTask(TaskModel task)
    {
        string url = ServiceEndpoint + "/validatetask";
        // Sends the whole TaskModel as body and returns no value, so the result's Success flag is
        // all that comes back.
        return repoUtil.Post<NoValueResponse, TaskModel>(task, url);
    }

    public Task<RepoServiceResult<NoValueResponse>> Reassign(ReassignModel model)
    {
        string url = ServiceEndpoint + "/reassign";
        // Uses repoUtil.Put with the model as body, unlike conversation reassignment, which
        // carries its ids in the path.
        return repoUtil.Put<NoValueResponse, ReassignModel>(model, url);
    }

    public Task<RepoServiceResult<TaskModel>> GetNextSignCosignTask(TaskType taskType, int objectId)
    {
        var url = $"{ServiceEndpoint}/nextsigncosign/{(int)taskType}/{objectId}";
        return repoUtil.Get<TaskModel>(url);
    }
}
