/*
 * Turns entities into LookupItem rows (id, description, active flag, row version) for dropdowns,
 * and adds a paged search controller for outside providers. LookupMapperBase declares GetLookups
 * and Get, plus public FullModel wrappers that dispatch to protected virtual InternalFullModel
 * hooks. The base hooks return an empty list or null, so only mappers that override them give full
 * models. When an entity is missing, each Get shown returns the shared NotFoundItem instead of
 * null. DefaultLookupMapper is generic over entity and model types, finds the display text through
 * the entity's DisplayProperty, and also implements IEditableMapper for create, map, validate and
 * find.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// Describes only the injected user: GetLookups always holds exactly one item and Get ignores
    /// its id, so any id maps to that user.
    /// </summary>
    public class CurrentUserMapper : LookupMapperBase
    {
        private readonly DravivelUserBLL user;

        public CurrentUserMapper(DravivelUserBLL user)
        {
            this.user = user;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            return new List<LookupItem>() { MakeItem() };
        }

        public override LookupItem Get(int id)
        {
            return MakeItem();
        }

        private LookupItem MakeItem()
        {
            // A null Active counts as active, the same rule the other mappers here apply.
            return new LookupItem()
            {
                Id = user.UniqueNumber.Value,
                Description = user.DisplayName,
                Active = user.Active.GetValueOrDefault(true),
                RowVersion = user.RowVersion
            };
        }
    }

    [PrefObjectAccess(typeof(OutsideProviderBLL))]
    public class OutsideProviderController : ApiPagedEntityControllerBase<OutsideProviderBLL, OutsideProviderModel, OutsideProviderSearchArgs>
    {
        public OutsideProviderController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker) : base(finder, entityFactory, saveHelper, responseMaker)
        {
        }

        /// <summary>
        /// PREFERRED is added only when PreferredOnly is true, so false means no preference filter
        /// rather than non-preferred providers only. ACTIVE is always set, so inactive providers
        /// never appear in this search.
        /// </summary>
        protected override Predicate[] GetPreds(OutsideProviderSearchArgs args)
        {
            var sh = new SearchHelper();
            sh.AddPredicate("PROVIDER_SPECIALTY_ID", args.ProviderSpecialtyId);
            if (args.PreferredOnly)
                sh.AddPredicate("PREFERRED", args.PreferredOnly);
            sh.AddPredicate("ACTIVE", true);
            sh.AddPredicate("FIRST_NAME", args.FirstName, Operator.Like);
            sh.AddPredicate("LAST_NAME", args.LastName, Operator.Like);
            sh.AddPredicate("GROUP_NAME", args.GroupName, Operator.Like);

            return sh.Predicates.ToArray();
        }

        protected override OutsideProviderModel NewModel(OutsideProviderBLL entity) => new OutsideProviderModel(entity);
    }

    public class TaskAssigneesMapper : LookupMapperBase
    {
        private readonly IEntityFinder finder;
        private readonly TaskUserHelper taskUserHelper;

        /// <summary>
        /// The helper is built once per mapper from the finder, user and preferences, and
        /// GetLookups takes its user list from it.
        /// </summary>
        public TaskAssigneesMapper(IEntityFinder finder, DravivelUserBLL currentUser, IPrefMgr prefMgr)
        {
            this.finder = finder;
            taskUserHelper = new TaskUserHelper(finder, currentUser, prefMgr);
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // Only active assignees are supported, so a caller asking for inactive ones gets an
            // exception instead of a partial list.
            if (includeInactive)
                throw new NotImplementedException($"{nameof(TaskAssigneesMapper)} does not support includeInactive == true");

            return taskUserHelper.GetTaskUsers().Select(MapItem).ToList();
        }

        /// <summary>
        /// Loads any user by id, not only those GetTaskUsers would list, so a stored assignee still
        /// resolves to a name.
        /// </summary>
        public override LookupItem Get(int id)
        {
            var user = finder.SafeLoad<DravivelUserBLL>(id);
            if (user == null)
                return NotFoundItem;
            return MapItem(user);
        }

        private static LookupItem MapItem(DravivelUserBLL user)
        {
            var lookupItem = new LookupItem()
            {
                Id = user.UniqueNumber.Value,
                Description = user.DisplayName,
                Active = user.Active.GetValueOrDefault(true),
                RowVersion = user.RowVersion
            };
            return lookupItem;
        }
    }

    /// <summary>
    /// A lookup mapper intended to be used to generate LookupItem lookups for entities to be put
    /// into a select. This class will not give you custom columns, but will extract the default
    /// column from the entity. It will active == 1 by default when includeInactive is false, so use
    /// it only with an entity supporting that property
    /// </summary>
    /// <typeparam name="T">The entity Type to map to a LookupItem</typeparam>
    /// <typeparam name="M">The EntityModelBase Type for editing the entity</typeparam>
    public class DefaultLookupMapper<T, M> : LookupMapperBase, IEditableMapper
        where T : EntityBase, ILookup, new()
        where M : EntityModelBase<T>
    {
        protected readonly IEntityFinder entityFinder;
        protected readonly IEntityFactory entityFactory;
        /// <summary>
        /// Builds the full editing model M from an entity, and is used by CreateFullModel and both
        /// InternalFullModel overrides.
        /// </summary>
        private readonly FullModelFactoryDelegate<M, T> fullModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entityFinder">Finder instance</param>
        /// <param name="entityFactory"></param>
        /// <param name="fullModel">A delegate that gives you back an M for entities of type T</param>
        public DefaultLookupMapper(IEntityFinder entityFinder, IEntityFactory entityFactory, FullModelFactoryDelegate<M, T> fullModel)
        {
            this.entityFinder = entityFinder;
            this.entityFactory = entityFactory;
            this.fullModel = fullModel;
        }

        /// <summary>
        /// Gets all lookups, optionally including the ones where active=0, if that exists
        /// </summary>
        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // The ACTIVE filter is added without checking that T has that column.
            // InternalFullModel checks for IActive first, so the two can differ for entities
            // without it.
            List<Predicate> preds = new List<Predicate>();
            if (includeInactive == false)
                preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            List<LookupItem> lookups = new List<LookupItem>();
            foreach (T entity in entityFinder.Search<T>("", false, preds.ToArray()))
                lookups.Add(MakeItem(entity));

            return lookups;
        }

        /// <summary>
        /// Gets the LookupItem for an entity, given its Id
        /// </summary>
        public override LookupItem Get(int id)
        {
            var entity = entityFinder.SafeLoad<T>(id);
            if (entity != null)
                return MakeItem(entity);
            return NotFoundItem;
        }

        /// <summary>
        /// Reads the description through the entity indexer with its DisplayProperty name, so a
        /// null value there leaves Description null instead of throwing.
        /// </summary>
        private static LookupItem MakeItem(T lookup)
        {
            LookupItem item = new LookupItem();
            item.Id = lookup.UniqueNumber.Value;
            item.Description = lookup[lookup.DisplayProperty]?.ToString();
            item.RowVersion = lookup.RowVersion;
            // Entities that do not implement IActive are always reported as active, and a null
            // Active on those that do also counts as active.
            var activeEntity = lookup as Active.IActive;
            if (activeEntity == null)
                item.Active = true;//active isn't supported on this entity, so treat it as active
            else
                item.Active = activeEntity.Active.GetValueOrDefault(true);
            item.AcceptChanges();
            return item;
        }

        #region IEditableMapper Implementation

        [CoverageExclude]
        public EntityBase CreateNewEntity()
        {
            return entityFactory.Create<T>();
        }

        /// <summary>
        /// The Factory method to make a new M version of the entity
        /// </summary>
        public object CreateFullModel(EntityBase entity)
        {
            // The as-cast gives null when the entity is not a T, and that null is passed to the
            // delegate unchanged.
            return fullModel(entity as T);
        }

        /// <summary>
        /// Virtual, so a subclass can map extra fields; the base just lets the model copy itself
        /// onto the entity.
        /// </summary>
        public virtual void Map(IEntityModelBase model, EntityBase entity)
        {
            model.MapToEntity(entity);
        }

        /// <summary>
        /// Runs the entity's own validation first and then the InternalValidate hook, and both add
        /// to ValidationErrors. The result is true only when neither step left any error.
        /// </summary>
        public bool Validate(EntityBase entity)
        {
            entity.Validate();
            InternalValidate(entity);
            return entity.ValidationErrors.Count == 0;
        }

        protected virtual void InternalValidate(EntityBase entity)
        {
            // do nothing here...for any additional validation needed, like regexes on other columns.
        }

        [CoverageExclude]
        public EntityBase Find(int id)
        {
            return entityFinder.SafeLoad<T>(id);
        }

        public Type ModelType => typeof(M);

        #endregion IEditableMapper Implementation

        /// <summary>
        /// A missing id gives default(M), which is null because M is constrained to a model class.
        /// </summary>
        protected override object InternalFullModel(int id)
        {
            var entity = entityFinder.SafeLoad<T>(id);
            return entity != null ? fullModel(entity) : default(M);
        }

        /// <summary>
        /// Unlike GetLookups, the Active filter is applied only when T implements IActive. Results
        /// are sorted by UniqueNumber ascending before being turned into models and boxed as
        /// objects.
        /// </summary>
        protected override List<object> InternalFullModel(bool includeInactive = false)
        {
            List<Predicate> preds = new List<Predicate>();
            if (includeInactive == false)
            {
                var interfaces = typeof(T).GetInterfaces();
                // GetInterfaces also lists interfaces from base classes, so IActive inherited from
                // a base entity still counts.
                bool hasActiveProp = interfaces.Any(x => x == typeof(Active.IActive));
                if (hasActiveProp)
                    preds.Add(new Predicate("Active", Operator.Equal, 1));
            }

            return entityFinder.Search<T>("", false, preds.ToArray())
              .OrderBy(d => d.UniqueNumber)
              .Select(d => fullModel(d))
              .Cast<object>()
              .ToList();
        }

        /// <summary>
        /// The friendly name of the entity type being mapped, for the UI to display in errors, etc.,
        /// tell about what type it is.
        /// </summary>
        public string FriendlyName => FriendlyNameFromType<T>();

    }

    /// <summary>
    /// Maps local inventory med codes using their Description directly, and filters on ACTIVE
    /// unless inactive items are requested.
    /// </summary>
    public class LocalInventoryMedCodeMapper : LookupMapperBase
    {
        private readonly IEntityFinder entityFinder;

        public LocalInventoryMedCodeMapper(IEntityFinder entityFinder)
        {
            this.entityFinder = entityFinder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            List<Predicate> preds = new List<Predicate>();
            if (includeInactive == false)
                preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            List<LookupItem> lookups = new List<LookupItem>();
            foreach (var code in entityFinder.Search<LocalInventoryMedCodeBLL>("DESCRIPTION", preds.ToArray()))
                lookups.Add(MakeItem(code));
            return lookups;
        }

        public override LookupItem Get(int id)
        {
            var code = entityFinder.SafeLoad<LocalInventoryMedCodeBLL>(id);
            // A missing code gives the shared NotFoundItem instead of null.
            if (code != null)
                return MakeItem(code);
            return NotFoundItem;
        }

        private static LookupItem MakeItem(LocalInventoryMedCodeBLL code)
        {
            LookupItem item = new LookupItem();
            item.Id = code.UniqueNumber.Value;
            item.Description = code.Description;
            item.Active = code.Active.GetValueOrDefault(true);
            item.RowVersion = code.RowVersion;
            return item;
        }
    }

    /// <summary>
    /// This class's job is to get all LookupItems(ie: codes, ..., for a dropdown)
    /// </summary>
    public abstract class LookupMapperBase
    {
        /// <summary>
        /// Used for an "Unknown" item in the lookup...sometimes things get deleted :-/
        /// </summary>
        public static LookupItem NotFoundItem { get; } = new LookupItem() { Description = "Not Found", Active = false };

        /// <summary>
        /// Gets all the items you might associate with this lookup(ie: CPT codes)
        /// </summary>
        /// <returns></returns>
        public abstract List<LookupItem> GetLookups(bool includeInactive);

        /// <summary>
        /// Get a specific lookup item, given its id.
        /// </summary>
        public abstract LookupItem Get(int id);

        /// <summary>
        /// The true flag makes inherited ClassDescriptionAttribute instances count, and only the
        /// first one found is used. A type without one is labelled "Lookup".
        /// </summary>
        public static string FriendlyNameFromType<T>() where T : EntityBase
        {
            var attrs = typeof(T).GetCustomAttributes(typeof(ClassDescriptionAttribute), true);
            if (attrs.Length > 0)
                return ((ClassDescriptionAttribute)attrs[0]).FriendlyName;
            return "Lookup";
        }

        /// <summary>
        /// The public entry points only forward to the protected hooks, so a subclass changes
        /// full-model behaviour by overriding InternalFullModel.
        /// </summary>
        public List<object> FullModel(bool includeInactive = false)
        {
            return InternalFullModel(includeInactive);
        }

        public object FullModel(int id)
        {
            return InternalFullModel(id);
        }

        /// <summary>
        /// The default has no full model for any id, so callers must allow for null.
        /// </summary>
        protected virtual object InternalFullModel(int id)
        {
            return null;
        }

        protected virtual List<object> InternalFullModel(bool includeInactive = false)
        {
            return new List<object>();
        }

    }

    public class ProviderMapper : LookupMapperBase
    {
        private readonly IEntityFinder entityFinder;

        public ProviderMapper(IEntityFinder entityFinder)
        {
            this.entityFinder = entityFinder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            List<Predicate> preds = new List<Predicate>();
            if (includeInactive == false)
                preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            // The search returns providers in whatever order the finder gives, and they are then
            // sorted by DisplayName in memory. The list is only active providers unless inactive
            // ones are requested.
            var providers = from p in entityFinder.Search<ProviderBLL>("", false, preds.ToArray())
                            orderby p.DisplayName
                            select p;
            return (from m in providers
                    select MapItem(m)).ToList();
        }

        public override LookupItem Get(int id)
        {
            // A missing provider yields the shared NotFoundItem, so callers always get an item
            // back.
            var provider = entityFinder.SafeLoad<ProviderBLL>(id);
            if (provider == null)
                return NotFoundItem;
            return MapItem(provider);
        }

        private static LookupItem MapItem(ProviderBLL provider)
        {
            return new LookupItem()
            {
                Id = provider.UniqueNumber.Value,
                Description = provider.DisplayName,
                Active = provider.Active.GetValueOrDefault(true),
                RowVersion = provider.RowVersion
            };
        }
    }
}
