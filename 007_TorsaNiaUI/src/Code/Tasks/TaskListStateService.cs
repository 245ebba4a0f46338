/*
 * Keeps a task list's search arguments, selected task and page in one object, which ResetState
 * swaps for a fresh default instance.
 */
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Tasks
{
    public class TaskListState
    {
        public TaskFinderSearchArgsModel CurrentSearch { get; set; } = new();

        public TaskFinderViewModel? CurrentTask { get; set; }

        public int? CurrentPage { get; set; }
    }

    public class TaskListStateSvc
    {
        public TaskListState TaskListState { get; private set; } = new();

        public void ResetState()
        {
            // Replaces rather than clears, so references taken earlier still see the old state.
            TaskListState = new TaskListState();
        }
    }
}
