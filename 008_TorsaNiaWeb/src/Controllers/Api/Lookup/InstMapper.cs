/*
 * Exposes institutions both as lookup items and, through IEditableMapper, as full models for
 * editing. Lookup and full-model lists load every institution from the finder, and every item is
 * reported as active, so includeInactive has no effect. Map and Validate hand the work to the
 * model and the entity, while creating a new institution throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Organization;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class InstMapper : LookupMapperBase, IEditableMapper
    {
        private readonly IEntityFinder finder;

        public InstMapper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public override List<LookupItem> GetLookups(bool includeInactive)
        {
            // includeInactive is not used; every loaded institution is returned.
            var results = finder.LoadAll<InstBLL>().Select(MakeItem);

            return results.ToList();
        }

        public override LookupItem Get(int id)
        {
            InstBLL inst = finder.SafeLoad<InstBLL>(id);
            return inst == null ? NotFoundItem : MakeItem(inst);
        }

        private static LookupItem MakeItem(InstBLL inst)
        {
            // Active is set to true for every institution, so callers never see an inactive one.
            return new LookupItem
            {
                Id = inst.UniqueNumber.Value,
                Description = inst.Name,
                Active = true,
                RowVersion = inst.RowVersion
            };
        }

        public EntityBase CreateNewEntity()
        {
            // Any caller that tries to create an institution through this mapper gets an
            // exception.
            throw new Exception("Not Supported.");
        }

        public object CreateFullModel(EntityBase entity)
        {
            // The as cast yields null for an entity that is not an InstBLL, and that null is
            // passed to the InstModel constructor.
            return new InstModel(entity as InstBLL);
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
            // Find may return null, as the null check on the same SafeLoad call in Get shows.
            return finder.SafeLoad<InstBLL>(id);
        }

        protected override List<object> InternalFullModel(bool includeInactive = false)
        {
            return finder.LoadAll<InstBLL>().Select(d => new InstModel(d)).Cast<object>().ToList();
        }

        public string FriendlyName
        {
            get { return LookupMapperBase.FriendlyNameFromType<InstBLL>(); }
        }

        public Type ModelType
        {
            get { return typeof(InstModel); }
        }
    }
}
