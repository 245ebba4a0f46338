// Stand-in for the framework's caseload helper: the counselors a client list offers and their groups.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Caseload
{
    public class ClientWPHelper
    {
        private readonly IEntityFinder finder;

        public ClientWPHelper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The user, or with allUsers the active users who work in one of the user's divisions.</summary>
        public List<DravivelUserBLL> GetUsers(DravivelUserBLL user, bool allUsers)
        {
            if (!allUsers)
                return new List<DravivelUserBLL> { user };
            List<int?> userIds = finder.Search<DivisionAccessBLL>("", new Predicate("DIVISION_ID", Operator.In, DivisionIds(user.DravivelUserId.Value)),
                    new Predicate("ACTIVE", Operator.Equal, true))
                .Select(a => a.DravivelUserId).Where(id => id.HasValue).Distinct().ToList();
            return finder.Search<DravivelUserBLL>("", new Predicate("DRAVIVEL_USER_ID", Operator.In, userIds), new Predicate("ACTIVE", Operator.Equal, true));
        }

        /// <summary>The group appointment series of the divisions the provider works in.</summary>
        public List<GroupAppointmentSeriesBLL> GetProviderGroupApptSeries(int dravivelUserId)
        {
            return finder.Search<GroupAppointmentSeriesBLL>("NAME", new Predicate("DIVISION_ID", Operator.In, DivisionIds(dravivelUserId)));
        }

        private List<int?> DivisionIds(int userId) =>
            finder.Search<DivisionAccessBLL>("", new Predicate("DRAVIVEL_USER_ID", Operator.Equal, userId), new Predicate("ACTIVE", Operator.Equal, true))
                .Select(a => a.DivisionId).Distinct().ToList();
    }
}
