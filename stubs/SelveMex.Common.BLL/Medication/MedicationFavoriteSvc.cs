// Stand-in for the framework's medication favorites service: the institution's favorites and a user's own.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    public class MedicationFavoriteSvc
    {
        private readonly IEntityFinder finder;

        public MedicationFavoriteSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The institution's favorites and the user's, active or not, by description.</summary>
        public List<MedicationFavoriteBLL> GetAllUserAndInst(int dravivelUserId) => Of(new List<int> { dravivelUserId });

        /// <summary>As GetAllUserAndInst, with the favorites of the users he is a proxy for.</summary>
        public List<MedicationFavoriteBLL> GetAccessible(int dravivelUserId)
        {
            var users = new List<int> { dravivelUserId };
            users.AddRange(finder.Search<DravivelUserProxyBLL>("", new Predicate("PROXY_USER_ID", Operator.Equal, dravivelUserId)).Select(p => p.DravivelUserId.Value));
            return Of(users);
        }

        private List<MedicationFavoriteBLL> Of(List<int> users) =>
            finder.Search<MedicationFavoriteBLL>("DESCRIPTION", new Predicate("IS_INSTITUTIONAL", Operator.Equal, true))
                .Concat(finder.Search<MedicationFavoriteBLL>("DESCRIPTION", new Predicate("IS_INSTITUTIONAL", Operator.Equal, false), new Predicate("DRAVIVEL_USER_ID", Operator.In, users)))
                .OrderBy(f => f.Description).ToList();
    }
}
