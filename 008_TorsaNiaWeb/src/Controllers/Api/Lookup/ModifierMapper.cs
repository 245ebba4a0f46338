/*
 * Provides modifier lookups and editable full models. GetLookups searches modifiers, active ones
 * only unless inactive ones are requested, and sorts them by display text. Get goes through
 * LookupHelper with the requested id and keeps the matching modifier. The IEditableMapper members
 * create entities through the factory, build full models with the injected delegate, and hand
 * mapping and validation to the model and the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class ModifierMapper : LookupMapperBase, IEditableMapper
    {
        private readonly LookupHelper lookupHelper;
        private readonly IEntityFinder finder;
        private readonly FullModelFactoryDelegate<ModifierModel, ModifierBLL> fullModel;
        private readonly IEntityFactory entityFactory;

        public ModifierMapper(
            LookupHelper lookupHelper,
            IEntityFinder finder,
            FullModelFactoryDelegate<ModifierModel, ModifierBLL> fullModel,
            IEntityFactory entityFactory)
        {
            this.lookupHelper = lookupHelper;
            this.finder = finder;
            this.fullModel = fullModel;
            this.entityFactory = entityFactory;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var predicates = new List<Predicate>();

            if (!includeInactive)
            {
                predicates.Add(new Predicate("ACTIVE", Operator.Equal, true));
            }

            // With includeInactive true the predicate array is empty; sorting by DisplayText
            // happens in memory after the search returns.
            return finder.Search<ModifierBLL>("", false, predicates.ToArray()).OrderBy(m => m.DisplayText).Select(mod => MakeItem(mod))
                   .ToList();
        }

        public override LookupItem Get(int id)
        {
            // The helper receives the id as a one-item list and may return other rows, so the
            // result is narrowed to the entry whose ModifierId equals id.
            var result = lookupHelper.GetActiveAndSelected<ModifierBLL>(new List<int> { id }).FirstOrDefault(m => m.ModifierId == id);
            return result == null ? NotFoundItem : MakeItem(result);
        }

        private static LookupItem MakeItem(ModifierBLL mod)
        {
            // Id comes from UniqueNumber, which must hold a value; a null Active flag maps to
            // active.
            var result = new LookupItem
            {
                Id = mod.UniqueNumber.Value,
                Description = mod.DisplayText,
                Active = mod.Active.GetValueOrDefault(true),
                RowVersion = mod.RowVersion
            };

            return result;
        }

        public EntityBase CreateNewEntity()
        {
            return entityFactory.Create<ModifierBLL>();
        }

        public object CreateFullModel(EntityBase entity)
        {
            // The as cast passes null to the delegate when the entity is not a ModifierBLL.
            return fullModel(entity as ModifierBLL);
        }

        public void Map(IEntityModelBase model, EntityBase entity)
        {
            model.MapToEntity(entity);
        }

        public bool Validate(EntityBase entity)
        {
            return entity.Validate();
        }

        public EntityBase Find(int id)
        {
            return finder.SafeLoad<ModifierBLL>(id);
        }

        protected override List<object> InternalFullModel(bool includeInactive = false)
        {
            // includeInactive is ignored; every modifier is loaded and converted with the same
            // delegate used by CreateFullModel.
            return finder.LoadAll<ModifierBLL>().Select(d => fullModel(d)).Cast<object>().ToList();
        }

        public string FriendlyName
        {
            get { return LookupMapperBase.FriendlyNameFromType<ModifierBLL>(); }
        }

        public Type ModelType
        {
            get { return typeof(ModifierModel); }
        }
    }
}
