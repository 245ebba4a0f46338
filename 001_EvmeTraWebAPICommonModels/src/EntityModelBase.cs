using SelveMex.Common.BLL.ORMapping;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Base of the models over one entity type. A model reads its values from the entity it is made
    /// from; for a save it checks that it fits the stored entity and copies its values onto it.
    /// </summary>
    public abstract class EntityModelBase<T> : ModelBase, IEntityModelBase<T>
        where T : EntityBase
    {
        protected EntityModelBase()
        {
        }

        protected EntityModelBase(T bllObj)
        {
            RowVersion = bllObj?.RowVersion;
        }

        /// <summary>The version of the record the model was read at; a save onto a record changed since is an edit conflict.</summary>
        public string RowVersion { get; set; }

        /// <summary>The entity's key; null for a record not saved yet.</summary>
        public abstract int? UniqueNumber { get; }

        public void MapToEntity(T entity)
        {
            entity.SetRowVersion(RowVersion);
            InternalMapToEntity(entity);
        }

        public void MapToEntity(object entity)
        {
            MapToEntity((T)entity);
        }

        /// <summary>Copies the model's values onto the entity (never its key or the common fields).</summary>
        protected virtual void InternalMapToEntity(T entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>Whether the model may be saved onto this entity (a subclass checks its parent ids); a new
        /// entity has no saved values to check against.</summary>
        public bool ValidateAgainstEntity(T entity)
        {
            return entity.IsNew || InternalValidateAgainstEntity(entity);
        }

        protected virtual bool InternalValidateAgainstEntity(T entity)
        {
            return true;
        }
    }
}
