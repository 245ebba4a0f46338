/*
 * These are contracts that let lookup editing code handle any entity type. A delegate builds a
 * full model from an entity, and a mapper interface covers create, find, map, validate and
 * full-model building.
 */
#region Using Directives

using SelveMex.Common.BLL.ORMapping;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util;
using System;

#endregion

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public delegate M FullModelFactoryDelegate<out M, in T>(T arg) where M : EntityModelBase<T> where T : EntityBase;

    public interface IEditableMapper
    {
        EntityBase CreateNewEntity();

        object CreateFullModel(EntityBase entity);

        void Map(IEntityModelBase model, EntityBase entity);

        bool Validate(EntityBase entity);

        EntityBase Find(int id);

        Type ModelType { get; }

        string FriendlyName { get; }
    }
}
