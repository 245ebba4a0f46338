/*
 * Declares task tag listings by task type, passed as an int: every tag, optionally active only, or
 * only the accessible ones. Both take an optional selectedId. The interface also reads the
 * follow-up tags for one tag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Tasks;

public interface ITaskTagRepo
{
    Task<RepoServiceResult<List<TaskTagModel>>> ListByTaskType(int taskType, bool activeOnly, int? selectedId = null);
    Task<RepoServiceResult<List<TaskTagModel>>> ListAccessibleByTaskType(int taskType, int? selectedId = null);
    Task<RepoServiceResult<List<TaskTagHelperModel>>> GetFollowupTaskTags(int taskTagId);
}
