/*
 * Serves PatientTraumaBLL entities over Web API using the generic entity controller base, which is
 * given the finder, factory, save helper and response maker. A descriptions route lists the names
 * of active TraumaBLL rows. Access to each entity is granted or refused by the current user's
 * rights to its PatientId, and models are produced by mapping each entity into a new
 * PatientTraumaModel.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Shared;
using TorsaNia.Web.Models.Problem;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    [PrefObjectAccess(typeof(PatientTraumaBLL))]
    public class PatientTraumaController : ApiEntityControllerBase<PatientTraumaBLL, PatientTraumaModel>
    {
        /// <summary>
        /// Answers whether the current user may access a given patient; read only in
        /// CheckEntityAccess.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientTraumaController(
            IEntityFinder finder,
            IEntityFactory factory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            IRestrictedAccessCache restrictedAccessCache)
                : base(finder, factory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
        }

        #region Full publics

        [HttpGet]
        [Route("api/PatientTrauma/descriptions")]
        public virtual HttpResponseMessage GetFolders()
        {
            // Keeps rows with ACTIVE equal to 1, orders them by Description and returns just the
            // description strings; equal names are not merged and no matches gives an empty list.
            var ds = finder.Search<TraumaBLL>(string.Empty, false, new Predicate("ACTIVE", Operator.EqualTo, 1)).OrderBy(p => p.Description).Select(p => p.Description).ToList();

            return responseMaker.CreateOkResponse(Request, ds);
        }

        #endregion Full publics

        #region Overriding

        protected override HttpResponseMessage CheckEntityAccess(PatientTraumaBLL entity)
        {
            // Null signals that access is allowed; a refused patient returns the restricted-access
            // response in place of the entity.
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);
            return null;
        }

        protected override PatientTraumaModel NewModel(PatientTraumaBLL entity)
        {
            var model = new PatientTraumaModel();
            // Maps the entity's values onto the fresh model in the ToModel direction.
            Mapper.MapAll(model, entity, MapDirection.ToModel);
            return model;
        }

        #endregion Overriding
    }
}
