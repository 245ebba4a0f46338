/*
 * Read-only task tag repository listing tags by task type, by active or by accessible state, and
 * the follow-up tags of one tag.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskTagRepo : RepoBase, ITaskTagRepo
{
    private readonly RepoUtil repoUtil;

    public TaskTagRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "TaskTag";
    }

    public Task<RepoServiceResult<List<TaskTagModel>>> ListByTaskType(int taskType, bool activeOnly, int? selectedId = default)
    {
        // A null selectedId interpolates as empty, leaving a trailing slash, and bool prints as
        // True or False; e.g. type 2, active true gives TaskTag/type/2/True/.
        var url = $"{ServiceEndpoint}/type/{taskType}/{activeOnly}/{selectedId}";
        return repoUtil.Get<List<TaskTagModel>>(url);
    }

    public Task<RepoServiceResult<List<TaskTagModel>>> ListAccessibleByTaskType(int taskType, int? selectedId = default)
    {
        // The same trailing-slash rule applies when selectedId is null, e.g.
        // TaskTag/accessible/2/.
        var url = $"{ServiceEndpoint}/accessible/{taskType}/{selectedId}";
        return repoUtil.Get<List<TaskTagModel>>(url);
    }

    public Task<RepoServiceResult<List<TaskTagHelperModel>>> GetFollowupTaskTags(int taskTagId)
    {
        var url = $"{ServiceEndpoint}/followup/{taskTagId}";
        return repoUtil.Get<List<TaskTagHelperModel>>(url);
    }
}
