/*
 * Exposes a role's image accesses over HTTP. The generic single-record Get and Post are switched
 * off. One route lists a role's accesses, and a batch route adds the missing accesses for a list
 * of type ids. Both role routes load the role first and answer not-found when it is missing. The
 * batch route saves the role inside a transaction from the injected factory, then returns the
 * role's whole access list mapped to models.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.ImageIndexing;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.ImageIndexing
{
    [PrefObjectAccess(typeof(ImgRoleBLL))]
    public class ImgAccessController : ApiEntityControllerBase<ImgAccessBLL, ImgAccessModel>
    {
        private readonly ITransFactory transFactory;

        public ImgAccessController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            ITransFactory transFactory) : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.transFactory = transFactory;
        }

        /// <summary>
        /// Answers method-not-allowed for every id, so single accesses can only be read through the
        /// role route.
        /// </summary>
        public override HttpResponseMessage Get(int id)
        {
            return this.responseMaker.CreateMethodNotAllowedResponse(this.Request);
        }

        public override HttpResponseMessage Post(ImgAccessModel model)
        {
            return this.responseMaker.CreateMethodNotAllowedResponse(this.Request);
        }

        [HttpGet]
        [Route("api/ImgAccess/ForRole/{roleId:int}")]
        [PrefAccess(PrefName.ImageAccessShowView)]
        public HttpResponseMessage GetAccessesForUser(int roleId)
        {
            // A null result from SafeLoad means the role id matched nothing, so the caller gets
            // not-found instead of a list.
            var role = this.finder.SafeLoad<ImgRoleBLL>(roleId);
            if (role == null)
            {
                return this.responseMaker.CreateNotFoundResponse(this.Request, nameof(ImgRoleBLL), roleId);
            }

            return this.responseMaker.CreateOkResponse(
                this.Request,
                role.AllImageAccesses.Select(x => new ImgAccessModel(x, this.finder)));
        }

        [HttpPost]
        [Route("api/ImgAccess/Batch")]
        [PrefAccess(PrefName.ImageAccessSave)]
        public HttpResponseMessage BatchSave(ImgAccessBatchModel batch)
        {
            var role = this.finder.SafeLoad<ImgRoleBLL>(batch.RoleId);
            if (role == null)
            {
                return this.responseMaker.CreateNotFoundResponse(this.Request, nameof(ImgRoleBLL), batch.RoleId);
            }

            using (var trans = this.transFactory.CreateTrans())
            {
                // The batch only adds accesses and never removes one: a role with types 1,2 given
                // ids [2,3] ends with 1,2,3. A repeated id such as [3,3] adds one access, because
                // the second pass finds the access added to the same collection by the first.
                foreach (int id in batch.TypeIds)
                {
                    var existingAccess = role.AllImageAccesses.FirstOrDefault(x => x.ImgTypeId == id);
                    if (existingAccess == null)
                    {
                        var newAccess = this.entityFactory.Create<ImgAccessBLL>();
                        newAccess.ImgRoleId = role.ImgRoleId;
                        newAccess.ImgTypeId = id;
                        role.AllImageAccesses.Add(newAccess);
                    }
                }

                // Commit is reached only if Save returns without throwing; otherwise the using
                // block disposes the transaction uncommitted.
                role.Save(trans);
                trans.Commit();
            }

            return this.responseMaker.CreateOkResponse(
                this.Request,
                role.AllImageAccesses.Select(x => new ImgAccessModel(x, this.finder)));
        }

        /// <summary>
        /// Builds models with the finder, the same way the role routes map their results.
        /// </summary>
        protected override ImgAccessModel NewModel(ImgAccessBLL entity)
        {
            return new ImgAccessModel(entity, this.finder);
        }
    }
}
