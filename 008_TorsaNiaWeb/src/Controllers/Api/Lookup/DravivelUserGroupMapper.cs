/*
 * Narrows the default user-group lookup list to the groups that are shared or owned by the user
 * given at construction.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Maps the user groups the current user may use: the user's own and the shared ones.
    /// </summary>
    public class DravivelUserGroupMapper : DefaultLookupMapper<DravivelUserGroupBLL, DravivelUserGroupModel>
    {
        private readonly DravivelUserBLL currentUser;

        public DravivelUserGroupMapper(IEntityFinder entityFinder, IEntityFactory entityFactory, DravivelUserBLL currentUser)
            : base(entityFinder, entityFactory, e => new DravivelUserGroupModel(e))
        {
            this.currentUser = currentUser;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var usable = entityFinder.LoadAll<DravivelUserGroupBLL>()
                .Where(g => g.Shared == true || g.OwnerDravivelUserId == currentUser.DravivelUserId)
                .Select(g => g.DravivelUserGroupId);
            // The base list keeps its own includeInactive handling. An item survives only if its
            // id is among the usable groups, so a group the user neither owns nor shares drops out
            // even when active.
            return base.GetLookups(includeInactive).Where(i => usable.Contains(i.Id)).ToList();
        }
    }
}
