/*
 * Declares data access for task tag completion tags, with a listing by tag id and the follow-up
 * task types allowed for a task type. The task type is passed as an int, not as the TaskType enum.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Tasks;

public interface ITaskTagCompletionTagRepo : IEntityRepoBase<TaskTagCompletionTagModel>
{
    Task<RepoServiceResult<List<TaskTagCompletionTagModel>>> List(int taskTagId);
    Task<RepoServiceResult<List<TaskType>>> ListAllowableFollowupTypes(int taskType);
}
