// Stand-in for the framework's user proxies (DRAVIVEL_USER_PROXY): a user (the proxy) who may do another
// user's work of one kind (a task type), and the finder of the users someone is a proxy for.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER_PROXY", FriendlyName = "Proxy")]
    public class DravivelUserProxyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_PROXY_ID")] public int? DravivelUserProxyId { get; set; }
        /// <summary>The user whose work the proxy does.</summary>
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true)] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "PROXY_USER_ID", Required = true)] public int? ProxyUserId { get; set; }
        [PropertyDescription(FieldName = "TASK_TYPE", Required = true)] public TaskType? TaskType { get; set; }
    }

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
