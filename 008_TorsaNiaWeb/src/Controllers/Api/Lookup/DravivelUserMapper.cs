/*
 * Maps users to lookup items for the lookup endpoints. The list call searches users, filtered to
 * ACTIVE = true unless inactive ones are wanted, and sorts them by display name. The single call
 * loads one user by id and returns NotFoundItem when none exists.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class DravivelUserMapper : LookupMapperBase
    {
        private readonly IEntityFinder finder;

        public DravivelUserMapper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var predicates = new List<Predicate>();
            // With includeInactive true the predicate array stays empty, so active and inactive
            // users both come back.
            if (!includeInactive)
            {
                predicates.Add(new Predicate("ACTIVE", Operator.Equal, true));
            }

            return finder.Search<DravivelUserBLL>("", true, predicates.ToArray())
                .OrderBy(u => u.DisplayName)
                .Select(MapItem)
                .ToList();
        }

        public override LookupItem Get(int id)
        {
            var user = this.finder.SafeLoad<DravivelUserBLL>(id);
            if (user == null)
            {
                return NotFoundItem;
            }

            return MapItem(user);
        }

        /// <summary>
        /// Uses UniqueNumber as the item id, so it must have a value. A null Active counts as
        /// active.
        /// </summary>
        private static LookupItem MapItem(DravivelUserBLL user)
        {
            return new LookupItem
            {
                Id = user.UniqueNumber.Value,
                Description = user.DisplayName,
                Active = user.Active.GetValueOrDefault(true),
                RowVersion = user.RowVersion
            };
        }
    }
}
