/*
 * Immutable result of a dispatch, holding one flag that tells the caller whether to refresh.
 */
namespace TorsaNia.UI.Code.Tasks
{
    public class TaskDispatcherResult
    {
        public TaskDispatcherResult(bool requiresRefresh)
        {
            this.RequiresRefresh = requiresRefresh;
        }

        public bool RequiresRefresh { get; }
    }
}
