// Stand-in for the framework's task record: sign-off tasks and who may work a task.
using System.Linq;
using SelveMex.Common.BLL.User;

namespace SelveMex.Common.BLL.Task
{
    public partial class TaskBLL
    {
        public bool IsSignOffTask => RequiresSignOff == true;

        /// <summary>A task assigned to no one may be worked by anyone; else by its assignees and administrators.</summary>
        public bool UserCanProcess(DravivelUserBLL user) =>
            user.IsAdministrator == true || AllTaskAssignees.Count == 0 || AllTaskAssignees.Any(a => a.DravivelUserId == user.DravivelUserId);
    }
}
