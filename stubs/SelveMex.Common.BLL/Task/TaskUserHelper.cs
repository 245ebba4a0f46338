// Stand-in for the framework's task user helper: the users a task can be given to.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    public class TaskUserHelper
    {
        private readonly IEntityFinder finder;
        private readonly DravivelUserBLL currentUser;
        private readonly IPrefMgr prefMgr;

        public TaskUserHelper(IEntityFinder finder, DravivelUserBLL currentUser, IPrefMgr prefMgr)
        {
            this.finder = finder;
            this.currentUser = currentUser;
            this.prefMgr = prefMgr;
        }

        /// <summary>The active users, by name.</summary>
        public List<DravivelUserBLL> GetTaskUsers() =>
            finder.Search<DravivelUserBLL>("", new Predicate("ACTIVE", Operator.Equal, true)).OrderBy(u => u.DisplayName).ToList();
    }
}
