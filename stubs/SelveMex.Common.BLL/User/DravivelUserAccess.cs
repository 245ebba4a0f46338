// Stand-in for the framework's user record: the divisions, providers and proxies a user reaches.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    public partial class DravivelUserBLL
    {
        /// <summary>Whether the user has an active access row for the division.</summary>
        public bool CanAccessDivision(int divisionId) =>
            UserAccessDivisions.Any(d => d.DivisionId == divisionId && d.Active != false);

        /// <summary>The active providers who work in a division the user can access.</summary>
        public List<ProviderBLL> GetAllAccessibleProviders()
        {
            var divisions = UserAccessDivisions.Where(d => d.Active != false).Select(d => (object)d.DivisionId).Distinct().ToArray();
            if (divisions.Length == 0)
                return new List<ProviderBLL>();
            using (var trans = new TransBLL(ConnectionString))
            {
                var userIds = Search<DivisionAccessBLL>(trans, "", new[] { new Predicate("DIVISION_ID", Operator.In, divisions) })
                    .Where(d => d.Active != false && d.DravivelUserId.HasValue).Select(d => (object)d.DravivelUserId).Distinct().ToArray();
                var providers = Search<ProviderBLL>(trans, "LAST_NAME",
                        new[] { new Predicate("DRAVIVEL_USER_ID", Operator.In, userIds), new Predicate("IS_PROVIDER", Operator.Equal, true) })
                    .Where(u => u.Active != false).ToList();
                trans.Commit();
                return providers;
            }
        }

        /// <summary>The user and the users who made this user their proxy for the task type.</summary>
        public List<DravivelUserBLL> GetMeAndMyProxyFors(TransBLL trans, TaskType taskType)
        {
            var ids = Search<DravivelUserProxyBLL>(trans, "", new[]
                {
                    new Predicate("PROXY_USER_ID", Operator.Equal, DravivelUserId),
                    new Predicate("TASK_TYPE", Operator.Equal, taskType)
                }).Select(p => (object)p.DravivelUserId).ToArray();
            var users = new List<DravivelUserBLL> { this };
            if (ids.Length > 0)
                users.AddRange(Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.In, ids) }));
            return users;
        }
    }

    /// <summary>A user's proxy for one type of task (DRAVIVEL_USER_PROXY).</summary>
    [ClassDescription(TableName = "DRAVIVEL_USER_PROXY", FriendlyName = "User Proxy")]
    public class DravivelUserProxyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_PROXY_ID")] public int? DravivelUserProxyId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true)] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "PROXY_USER_ID", Required = true)] public int? ProxyUserId { get; set; }
        [PropertyDescription(FieldName = "TASK_TYPE", Required = true)] public TaskType? TaskType { get; set; }
    }
}
