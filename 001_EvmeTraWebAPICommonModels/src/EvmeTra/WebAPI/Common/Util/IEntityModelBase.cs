/*
 * Models that validate themselves, expose an optional entity number, and copy their values onto an
 * entity, either typed or as object.
 */
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Validation;

namespace EvmeTra.WebAPI.Common.Util
{
    public interface IEntityModelBase : IValidation
    {
        int? UniqueNumber { get; }

        void MapToEntity(object entity);
    }

    public interface IEntityModelBase<T> : IEntityModelBase
        where T : EntityBase
    {
        void MapToEntity(T entity);
    }
}
