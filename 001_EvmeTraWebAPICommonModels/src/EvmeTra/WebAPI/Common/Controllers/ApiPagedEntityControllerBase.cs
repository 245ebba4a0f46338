/*
 * Adds a search Get to the entity controller. Arguments from the query string are validated,
 * turned into predicates by the subclass's GetPreds, and run as a sorted search, paged or unpaged.
 * The loaded list then passes the list-wide access check and the BeforeReturnEntities hook, and
 * each entity becomes a model.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;

namespace EvmeTra.WebAPI.Common.Controllers
{
    public abstract class ApiPagedEntityControllerBase<TEntity, TModel, TPagedSearchArg>
        : ApiEntityControllerBase<TEntity, TModel>
        where TEntity : EntityBase, new()
        where TModel : EntityModelBase<TEntity>
        where TPagedSearchArg : PagedSearchArgsBase
    {
        protected abstract Predicate[] GetPreds(TPagedSearchArg args);

        #region Constructor

        protected ApiPagedEntityControllerBase(IEntityFinder finder, IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
        }

        #endregion

        #region Get

        [HttpGet]
        public virtual HttpResponseMessage Get([FromUri] TPagedSearchArg searchArgs)
        {
            // Arguments that fail to bind get a bare 400 with no body; invalid arguments get a 400
            // that describes them.
            if (searchArgs == null)
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);

            // ToList loads the rows once, so the access check, the hook and the models all see the
            // same list.
            var entities = searchArgs.PagingRequested
                ? finder.PagedSearch<TEntity>(searchArgs.GetSortExpression(), searchArgs.GetPagingArg(),
                        GetPreds(searchArgs))
                    .ToList()
                : finder.Search<TEntity>(
                        searchArgs.GetSortExpression(), GetPreds(searchArgs))
                    .ToList();
            HttpResponseMessage response = CheckEntitiesAccess(entities);
            if (response != null)
                return response;
            BeforeReturnEntities(entities);
            // Select is lazy: NewModel runs for each entity only when the sequence is enumerated,
            // not on this line.
            var models = entities.Select(NewModel);
            return responseMaker.CreateOkResponse(Request, models);
        }

        protected virtual HttpResponseMessage CheckEntitiesAccess(System.Collections.Generic.IEnumerable<TEntity> entities)
        {
            return null;
        }

        #endregion
    }
}
