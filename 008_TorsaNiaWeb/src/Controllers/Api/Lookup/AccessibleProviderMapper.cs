/*
 * Builds lookup items for providers: the list is drawn from the current user's accessible
 * providers, while a single item is loaded by id through the entity finder, and both paths share
 * MapItem.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class AccessibleProviderMapper : LookupMapperBase
    {
        private readonly IEntityFinder entityFinder;
        private readonly DravivelUserBLL currentUser;

        public AccessibleProviderMapper(IEntityFinder entityFinder, DravivelUserBLL currentUser)
        {
            this.entityFinder = entityFinder;
            this.currentUser = currentUser;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // A provider whose Active is null counts as inactive here and is kept only when
            // includeInactive is true.
            return currentUser.GetAllAccessibleProviders()
                .Where(a => a.Active.GetValueOrDefault() || includeInactive)
                .Select(MapItem).ToList();
        }

        public override LookupItem Get(int id)
        {
            var item = entityFinder.SafeLoad<ProviderBLL>(id);
            return item == null ? NotFoundItem : MapItem(item);
        }

        private static LookupItem MapItem(ProviderBLL provider)
        {
            // UniqueNumber.Value throws if the number is null, and a null Active is reported as
            // active.
            return new LookupItem
            {
                Id = provider.UniqueNumber.Value,
                Description = provider.DisplayName,
                Active = provider.Active.GetValueOrDefault(true),
                RowVersion = provider.RowVersion
            };
        }
    }
}
