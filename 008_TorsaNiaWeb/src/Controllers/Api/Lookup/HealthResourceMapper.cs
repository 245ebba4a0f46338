/*
 * Serves health resource lookups from a view service rather than by loading entities, while the
 * generic default mapper supplies the editing behaviour. GetLookups and Get both call
 * HealthResourceViewSvc.Search and build each item with MakeItem. InternalValidate adds a size
 * check on the resource contents.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Web.Models.Lookup;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class HealthResourceMapper : DefaultLookupMapper<HealthResourceBLL, HealthResourceModel>
    {
        private readonly HealthResourceViewSvc healthResourceViewSvc;

        public HealthResourceMapper(
            HealthResourceViewSvc healthResourceViewSvc,
            IEntityFinder entityFinder, 
            IEntityFactory entityFactory,
            FullModelFactoryDelegate<HealthResourceModel, HealthResourceBLL> fullModel)
            : base(entityFinder, entityFactory, fullModel)
        {
            this.healthResourceViewSvc = healthResourceViewSvc;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var items = new List<LookupItem>();
            // When inactive items are excluded, active is true; when they are included, a null
            // active argument is passed instead of false.
            bool? active = !includeInactive ? true : default(bool?);

            foreach (var view in healthResourceViewSvc.Search(active))
            {
                items.Add(MakeItem(view));
            }

            return items;
        }

        public override LookupItem Get(int id)
        {
            // Get passes a null active argument, as GetLookups does when inactive items are
            // included, and keeps only the first view returned for the id.
            var view = healthResourceViewSvc.Search(active: null, id: id).FirstOrDefault();
            return view != null ? MakeItem(view) : LookupMapperBase.NotFoundItem;
        }

        private static LookupItem MakeItem(HealthResourceView view)
        {
            var item = new LookupItem { Id = view.HealthResourceId };
            // For Name "A" and Description "B" the text is "A - B"; a null, empty or whitespace
            // description leaves just "A".
            item.Description = !string.IsNullOrWhiteSpace(view.Description)
                ? $"{view.Name} - {view.Description}"
                : view.Name;
            item.RowVersion = view.RowVersion;
            // A null Active on the view counts as inactive here, unlike mappers that default a
            // null flag to true.
            item.Active = view.Active == true;
            item.AcceptChanges();
            return item;
        }

        protected override void InternalValidate(EntityBase entity)
        {
            // A non-HealthResourceBLL entity or null Contents makes the comparison false, so no
            // error is added; a length of exactly 512000 passes.
            if ((entity as HealthResourceBLL)?.Contents?.Length > 512000)
            {
                entity.ValidationErrors.Add(new PropertyValidationError($"Exceeds max length of 512000 bytes.", "Contents"));
            }
        }
    }
}
