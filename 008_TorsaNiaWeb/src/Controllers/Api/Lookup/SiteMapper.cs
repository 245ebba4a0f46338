/*
 * Uses the generic default lookup mapper for sites, but after the base mapping it sets the site's
 * institution to the first institution the finder loads.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Organization;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class SiteMapper : DefaultLookupMapper<SiteBLL, SiteModel>
    {
        public SiteMapper(IEntityFinder entityFinder, IEntityFactory entityFactory, FullModelFactoryDelegate<SiteModel, SiteBLL> fullModel)
            : base(entityFinder, entityFactory, fullModel)
        {
        }

        public override void Map(IEntityModelBase model, EntityBase entity)
        {
            base.Map(model, entity);
            if (entity is SiteBLL site)
            {
                // The InstId becomes null when no institution loads, and otherwise takes the first
                // one in LoadAll order.
                site.InstId = entityFinder.LoadAll<InstBLL>().FirstOrDefault()?.InstId;
            }
        }
    }
}
