/*
 * Exposes group appointment series as lookup items, full models and editable entities. Lookup
 * lists come from a predicate search limited to series flagged to show in lists, while the
 * full-model list loads every series and filters in memory. Single items are loaded by id with
 * SafeLoad in each case. The IEditableMapper members create, find, map and validate entities, and
 * report the model type and friendly name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class GroupAppointmentSeriesMapper : LookupMapperBase, IEditableMapper
    {
        private readonly IEntityFinder entityFinder;
        private readonly IEntityFactory entityFactory;

        public GroupAppointmentSeriesMapper(IEntityFinder entityFinder, IEntityFactory entityFactory)
        {
            this.entityFinder = entityFinder;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// For use by lookupms which will only show selected values
        /// </summary>
        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // Inactive rows are filtered in the search only when includeInactive is false;
            // SHOW_IN_LIST = 1 applies either way.
            var preds = new List<Predicate>();
            if (!includeInactive)
                preds.Add(new Predicate("ACTIVE", Operator.Equal, true));
            preds.Add(new Predicate("SHOW_IN_LIST", Operator.Equal, 1));
            return entityFinder.Search<GroupAppointmentSeriesBLL>("", false, preds.ToArray()).Select(MapItem).ToList();
        }

        public override LookupItem Get(int id)
        {
            var item = entityFinder.SafeLoad<GroupAppointmentSeriesBLL>(id);
            return item == null ? NotFoundItem : MapItem(item);
        }

        protected override object InternalFullModel(int id)
        {
            var item = entityFinder.SafeLoad<GroupAppointmentSeriesBLL>(id);
            // Returns null for a missing id, whereas Get returns NotFoundItem.
            return item == null ? null : new GroupAppointmentSeriesModel(item);
        }

        protected override List<object> InternalFullModel(bool includeInactive = false)
        {
            var models = entityFinder.LoadAll<GroupAppointmentSeriesBLL>(false);
            if (!includeInactive)
            {
                // A null Active counts as inactive and is removed.
                models.RemoveAll(x => !x.Active.GetValueOrDefault());
            }

            // Series named exactly "Couples" are always dropped from the full-model list by
            // case-sensitive comparison, whatever includeInactive is. GetLookups has no such
            // exclusion.
            models.RemoveAll(x => x.Name == "Couples");
            return models.Select(d => new GroupAppointmentSeriesModel(d)).Cast<object>().ToList();
        }

        private static LookupItem MapItem(GroupAppointmentSeriesBLL series)
        {
            return new LookupItem
            {
                Id = series.UniqueNumber.Value,
                Description = series.Name,
                Active = series.Active.GetValueOrDefault(true),
                RowVersion = series.RowVersion
            };
        }

        [CoverageExclude]
        public EntityBase CreateNewEntity()
        {
            return entityFactory.Create<GroupAppointmentSeriesBLL>();
        }

        public object CreateFullModel(EntityBase entity)
        {
            // The as cast yields null for any other entity type, and that null goes to the model
            // constructor.
            return new GroupAppointmentSeriesModel((entity as GroupAppointmentSeriesBLL));
        }

        /// <summary>
        /// Virtual, so a subclass can change how model values are copied; here the model maps
        /// itself onto the entity.
        /// </summary>
        public virtual void Map(IEntityModelBase model, EntityBase entity)
        {
            model.MapToEntity(entity);
        }

        public bool Validate(EntityBase entity)
        {
            // Validate runs first, and the result is true only when ValidationErrors is empty
            // afterwards.
            entity.Validate();
            return entity.ValidationErrors.Count == 0;
        }

        [CoverageExclude]
        public EntityBase Find(int id)
        {
            return entityFinder.SafeLoad<GroupAppointmentSeriesBLL>(id);
        }

        public Type ModelType => typeof(GroupAppointmentSeriesModel);
        public string FriendlyName => FriendlyNameFromType<GroupAppointmentSeriesBLL>();
    }
}
