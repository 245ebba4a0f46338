/*
 * Maps task tags between the web model and the TaskTagBLL entity, and serves them as lookup items
 * and full models. Map copies a TaskTagModel onto its entity and then brings the entity's division
 * link records in line with the model's DivisionIds. GetLookups and Get load entities through the
 * injected finder and turn each into a LookupItem with MapItem. CreateNewEntity, Find, Validate
 * and CreateFullModel let callers create, load, check and wrap entities, with new entities coming
 * from the injected factory.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using TorsaNia.Web.Controllers.Api.Lookup;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;

// Lookup table model definition file.
// Add definitions to remove data sets from the API output, define any additional lookup model behavior, etc.

namespace TorsaNia.Web.Models.Lookup
{
    public class TaskTagModelMapper : LookupMapperBase, IEditableMapper
    {
        private readonly IEntityFinder entityFinder;
        private readonly IEntityFactory entityFactory;

        public TaskTagModelMapper(IEntityFinder entityFinder, IEntityFactory entityFactory)
        {
            this.entityFinder = entityFinder;
            this.entityFactory = entityFactory;
        }

        public void Map(IEntityModelBase m, EntityBase e)
        {
            // A model or entity of the wrong type makes Map return quietly, so nothing is mapped
            // and no error is raised.
            if (!(m is TaskTagModel model))
                return;

            if (!(e is TaskTagBLL entity))
                return;

            entity.SetRowVersion(model.RowVersion);

            // DivisionIds is left out of the name-based mapping because the entity holds divisions
            // as link records, which the steps below sync.
            Mapper.MapAllExcept(model, entity, MapDirection.ToObject, new List<string>
            {
                nameof(model.DivisionIds),
            });

            // Sync TaskTagDivision link records with the DivisionIds
            entity.AllTaskTagDivisions
                .Where(a => model.DivisionIds.All(d => d != a.DivisionId))
                .ToList()
                .ForEach(a => entity.AllTaskTagDivisions.Remove(a));
            // Example: links {1, 2} and DivisionIds [2, 3] leave link 1 removed, link 2 kept and
            // link 3 created. A repeated id finds the link made on its first pass, so no duplicate
            // link is added.
            foreach (var id in model.DivisionIds)
            {
                var linkObj = entity.AllTaskTagDivisions.FirstOrDefault(a => a.DivisionId == id);
                if (linkObj == null)
                {
                    linkObj = entityFactory.Create<TaskTagDivisionBLL>();
                    entity.AllTaskTagDivisions.Add(linkObj);
                }
                // Both ids are set on every link, not only on new ones, so existing links also
                // take the model's TaskTagId.
                linkObj.DivisionId = id;
                linkObj.TaskTagId = model.TaskTagId;
            }
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            var args = new List<Predicate>();
            // When inactive tags are wanted, no predicate is added and the search carries no
            // filter on ACTIVE.
            if (!includeInactive)
            {
                args.Add(new Predicate("ACTIVE", Operator.Is, true));
            }

            return entityFinder
                .Search<TaskTagBLL>("", false, args.ToArray())
                .OrderBy(m => m.Tag)
                .Select(MapItem)
                .ToList();
        }

        public override LookupItem Get(int id)
        {
            var entity = entityFinder.SafeLoad<TaskTagBLL>(id);
            if (entity == null)
            {
                // A missing id gives NotFoundItem instead of null.
                return NotFoundItem; 
            }

            return MapItem(entity);
        }

        private static LookupItem MapItem(TaskTagBLL bllObj)
        {
            // A null Active is shown as active here.
            return new LookupItem
            {
                Id = bllObj.UniqueNumber.Value,
                Description = bllObj.Tag,
                Active = bllObj.Active.GetValueOrDefault(true),
                RowVersion = bllObj.RowVersion
            };
        }

        protected override object InternalFullModel(int id)
        {
            var entity = entityFinder.SafeLoad<TaskTagBLL>(id);
            if (entity == null)
            {
                return null; 
            }

            return new TaskTagModel(entity);
        }

        protected override List<object> InternalFullModel(bool includeInactive = false)
        {
            var list = entityFinder.LoadAll<TaskTagBLL>();
            if (!includeInactive)
            {
                // Unlike MapItem, a null Active counts as inactive here, so such tags are dropped
                // unless includeInactive is set.
                list.RemoveAll(x => !(x.Active ?? false));
            }

            return list
                .Select(d => new TaskTagModel(d))
                .Cast<object>()
                .ToList();
        }

        [CoverageExclude]
        public EntityBase CreateNewEntity()
        {
            return entityFactory.Create<TaskTagBLL>();
        }

        public object CreateFullModel(EntityBase entity)
        {
            // The "as" cast gives null for an entity of another type, and that null is what the
            // TaskTagModel constructor receives.
            return new TaskTagModel(entity as TaskTagBLL);
        }

        public bool Validate(EntityBase entity)
        {
            entity.Validate();
            // Only an entity with no validation errors left after Validate counts as valid.
            return entity.ValidationErrors.Count == 0;
        }

        [CoverageExclude]
        public EntityBase Find(int id)
        {
            return entityFinder.SafeLoad<TaskTagBLL>(id);
        }

        public Type ModelType => typeof(TaskTagModel);
        public string FriendlyName => FriendlyNameFromType<TaskTagBLL>();
    }
}
