
/*
 * Task finder search args that default to AllExceptComplete status and the AssignedToMe search
 * type.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public sealed class TaskFinderSearchArgsModel : TaskFinderSearchArgsModelBase
{
    public TaskFinderSearchArgsModel()
    {
        Status = TaskSearchStatus.AllExceptComplete;
        SearchType = TaskFinderSearchType.AssignedToMe;
    }
}
