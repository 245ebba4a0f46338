
/*
 * Defines the completion tag model and its entity repository, which adds a list by task tag id and
 * the allowed follow-up task types for a type.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskTagCompletionTagModel : TaskTagCompletionTagModelBase
{
}

public class TaskTagCompletionTagRepo : EntityRepoBase<TaskTagCompletionTagModel>, ITaskTagCompletionTagRepo
{
    public TaskTagCompletionTagRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        this.ServiceEndpoint = "TaskTagCompletionTag";
    }

    public Task<RepoServiceResult<List<TaskTagCompletionTagModel>>> List(int taskTagId)

    {
        // For tag 6 the path becomes TaskTagCompletionTag/list/6.
        var url = $"{ServiceEndpoint}/list/{taskTagId}";
        return repoUtil.Get<List<TaskTagCompletionTagModel>>(url);
    }

    public Task<RepoServiceResult<List<TaskType>>> ListAllowableFollowupTypes(int taskType)
    {
        // The type arrives as an int, so the path carries its number, e.g. 3 gives
        // TaskTagCompletionTag/AllowableFollowupTypes/3.
        var url = $"{ServiceEndpoint}/AllowableFollowupTypes/{taskType}";
        return repoUtil.Get<List<TaskType>>(url);
    }
}
