// Stand-in for the framework's service over the user view (the user accounts screen's search).
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.User
{
    public class DravivelUserViewSvc : ViewSvcBase<DravivelUserView>
    {
        public DravivelUserViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// The users matching the criteria given (names and user name by their beginning), by name; a
        /// division keeps the users who work in it.
        /// </summary>
        public IEnumerable<DravivelUserView> Search(int? dravivelUserId, string userName, string firstName, string lastName, int? divisionId, bool? active)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("DRAVIVEL_USER_ID", dravivelUserId);
            if (!string.IsNullOrEmpty(userName))
                preds.AddPredicate("USER_NAME", userName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(firstName))
                preds.AddPredicate("FIRST_NAME", firstName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(lastName))
                preds.AddPredicate("LAST_NAME", lastName, Operator.BeginsWith);
            preds.AddPredicate("ACTIVE", active);
            if (divisionId != null)
            {
                var access = new SearchHelper();
                access.AddPredicate("DIVISION_ID", divisionId);
                List<int> ids = Search<DivisionAccessBLL>("", access).Where(a => a.Active != false).Select(a => a.DravivelUserId.Value).ToList();
                var own = new SearchHelper();
                own.AddPredicate("DIVISION_ID", divisionId);
                ids.AddRange(Search<DravivelUserBLL>("", own).Select(u => u.DravivelUserId.Value));
                preds.AddPredicate("DRAVIVEL_USER_ID", ids.Distinct().ToList(), Operator.In);
            }
            return Search("LAST_NAME, FIRST_NAME, DRAVIVEL_USER_ID", preds);
        }
    }
}
