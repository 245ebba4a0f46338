/*
 * Provides a generic Web API controller that reads, creates, updates and deletes one entity type
 * and replies with its model type. Each action loads the entity through the finder or creates it
 * through the factory. It then runs the overridable access check and hands persistence to
 * WebApiSaveHelper, while IHTTPResponseMaker shapes every reply. Post and Put share Save, which
 * validates the model, maps it onto the entity and validates again before saving. Subclasses must
 * supply NewModel and may override the hooks: a hook returns null to let the request continue, or
 * a response to end it there.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Exceptions;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;

namespace EvmeTra.WebAPI.Common.Controllers
{
    public abstract class ApiEntityControllerBase<TEntity, TModel> : ApiController
        where TEntity : EntityBase, new()
        where TModel : EntityModelBase<TEntity>
    {
        #region Members

        /// <summary>
        /// Protected so subclasses can run their own lookups, saves and replies with the same
        /// services.
        /// </summary>
        protected readonly IEntityFinder finder;
        protected readonly IEntityFactory entityFactory;
        protected readonly WebApiSaveHelper saveHelper;
        protected readonly IHTTPResponseMaker responseMaker;

        #endregion

        #region Constructor

        protected ApiEntityControllerBase(IEntityFinder finder, IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.entityFactory = entityFactory;
            this.saveHelper = saveHelper;
            this.responseMaker = responseMaker;
        }

        #endregion

        #region HTTP GET, POST, and DELETE

        [HttpGet]
        public virtual HttpResponseMessage Get(int id)
        {
            TEntity entity = finder.SafeLoad<TEntity>(id);
            // A null from SafeLoad is answered with 404, so access is checked only for an entity
            // that exists.
            if (entity == null)
                return responseMaker.CreateNotFoundResponse<TEntity>(Request, id);
            HttpResponseMessage response = CheckEntityAccess(entity);
            if (response != null)
                return response;
            BeforeReturnEntity(entity);
            return responseMaker.CreateOkResponse(Request, NewModel(entity));
        }

        /// <summary>
        /// The default lets every entity through. Get, Save and Delete all call this, so an
        /// override that returns a response stops any of them.
        /// </summary>
        protected virtual HttpResponseMessage CheckEntityAccess(TEntity entity)
        {
            return null;
        }

        protected abstract TModel NewModel(TEntity entity);

        protected virtual void BeforeReturnEntity(TEntity entity)
        {
        }

        /// <summary>
        /// The paged Get in the derived controller calls this with the loaded list just before
        /// building models.
        /// </summary>
        protected virtual void BeforeReturnEntities(IList<TEntity> entity)
        {
        }

        [HttpPost]
        public virtual HttpResponseMessage Post(TModel model)
        {
            return Save(model, entityFactory.Create<TEntity>());
        }

        [HttpPut]
        public virtual HttpResponseMessage Put(TModel model)
        {
            // Put needs model.UniqueNumber to be set: on a null, .Value throws
            // InvalidOperationException before any lookup.
            TEntity entity = finder.SafeLoad<TEntity>(model.UniqueNumber.Value);
            if (entity == null)
                return responseMaker.CreateNotFoundResponse<TEntity>(Request, model.UniqueNumber.Value);
            return Save(model, entity);
        }

        protected virtual HttpResponseMessage Save(TModel model, TEntity entity)
        {
            // Binding errors or a failed model check return 400 with the model state before the
            // entity is touched.
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            // A model that does not fit this entity throws an exception instead of returning a 400
            // reply.
            if (!model.ValidateAgainstEntity(entity))
                throw new SuspiciousArgumentsException("Suspicious Model Arguments");
            HttpResponseMessage response = BeforeMapToEntity(model, entity);
            if (response != null)
                return response;
            MapToEntity(model, entity);
            response = AfterMapToEntity(model, entity);
            if (response != null)
                return response;
            // Access is checked after mapping, so an override judges the values about to be saved,
            // not the stored ones.
            response = CheckEntityAccess(entity);
            if (response != null)
                return response;
            if (!entity.Validate())
                return responseMaker.CreateBadRequestResponse(Request, entity, null);
            // The lambda defers NewModel until the save has succeeded, so the reply is built from
            // the saved entity.
            return saveHelper.Save(entity, Request, () => NewModel(entity));
        }

        protected virtual void MapToEntity(TModel model, TEntity entity)
        {
            model.MapToEntity(entity);
        }

        protected virtual HttpResponseMessage BeforeMapToEntity(TModel model, TEntity entity)
        {
            return null;
        }

        protected virtual HttpResponseMessage AfterMapToEntity(TModel model, TEntity entity)
        {
            return null;
        }

        [HttpDelete]
        public virtual HttpResponseMessage Delete(int id)
        {
            TEntity entity = finder.SafeLoad<TEntity>(id);
            // Deleting an id that is not found still returns 200, so repeating a delete gets the
            // same reply.
            if (entity == null)
                return responseMaker.CreateOkResponse(Request);
            HttpResponseMessage response = CheckEntityAccess(entity);
            if (response != null)
                return response;
            entity.MarkForDeletion();
            // Validate runs on the entity already marked for deletion; if it fails, the reply is
            // 400 and nothing is deleted.
            if (!entity.Validate())
                return responseMaker.CreateBadRequestResponse(Request, entity, null);
            return saveHelper.Delete(entity, Request);
        }

        #endregion
    }
}
