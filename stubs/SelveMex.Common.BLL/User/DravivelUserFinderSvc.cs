// Stand-in for the framework's user finder: the users someone is a proxy for (DRAVIVEL_USER_PROXY) in work of a kind.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    public class DravivelUserFinderSvc
    {
        private readonly IEntityFinder finder;

        public DravivelUserFinderSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The users the user is a proxy for in work of the task type.</summary>
        public List<DravivelUserBLL> GetProxyFors(int userId, TaskType taskType)
        {
            List<int?> ids = finder.Search<DravivelUserProxyBLL>("", new Predicate("PROXY_USER_ID", Operator.Equal, userId),
                new Predicate("TASK_TYPE", Operator.Equal, (int)taskType)).Select(p => p.DravivelUserId).Distinct().ToList();
            return ids.Count == 0 ? new List<DravivelUserBLL>() : finder.Search<DravivelUserBLL>("", new Predicate("DRAVIVEL_USER_ID", Operator.In, ids));
        }
    }
}
