/*
 * Serves PatientSurgeryBLL entities over Web API on the generic entity controller base, which
 * receives the finder, factory, save helper and response maker. One extra route returns the
 * descriptions of active SurgeryBLL rows. The access hook checks the current user against each
 * entity's PatientId, and response models are built by mapping entity fields into a fresh
 * PatientSurgeryModel.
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
    [PrefObjectAccess(typeof(PatientSurgeryBLL))]
    public class PatientSurgeryController : ApiEntityControllerBase<PatientSurgeryBLL, PatientSurgeryModel>
    {
        /// <summary>
        /// Per-patient access check used by CheckEntityAccess to gate each entity this controller
        /// returns.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientSurgeryController(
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
        [Route("api/PatientSurgery/descriptions")]
        public virtual HttpResponseMessage GetFolders()
        {
            // Filters on ACTIVE equal to 1, sorts by Description and projects to strings, so the
            // client gets a sorted list of names, possibly with repeats, or an empty list.
            var ds = finder.Search<SurgeryBLL>(string.Empty, false, new Predicate("ACTIVE", Operator.EqualTo, 1)).OrderBy(p => p.Description).Select(p => p.Description).ToList();

            return responseMaker.CreateOkResponse(Request, ds);
        }

        #endregion Full publics

        #region Overriding

        protected override HttpResponseMessage CheckEntityAccess(PatientSurgeryBLL entity)
        {
            // A null result tells the caller access is allowed; a denied patient yields the
            // restricted-access response.
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);
            return null;
        }

        protected override PatientSurgeryModel NewModel(PatientSurgeryBLL entity)
        {
            var model = new PatientSurgeryModel();
            // Copies entity values onto the new model in the ToModel direction only.
            Mapper.MapAll(model, entity, MapDirection.ToModel);
            return model;
        }

        #endregion Overriding
    }
}
