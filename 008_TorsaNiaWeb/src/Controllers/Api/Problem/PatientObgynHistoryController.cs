/*
 * Serves PatientObgynHistoryBLL entities over Web API through the generic entity controller base,
 * which receives the finder, factory, save helper and response maker. On top of the base, it adds
 * a lookup route that lists active Obgyn descriptions. It also checks access to each entity
 * against that entity's PatientId, and builds each response model by copying entity fields into a
 * new model.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Problem;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    [PrefObjectAccess(typeof(PatientObgynHistoryBLL))]
    public class PatientObgynHistoryController : ApiEntityControllerBase<PatientObgynHistoryBLL, PatientObgynHistoryModel>
    {
        /// <summary>
        /// Decides, per patient, whether the current user may reach an entity; it is consulted only
        /// in CheckEntityAccess.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientObgynHistoryController(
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
        [Route("api/PatientObgynHistory/descriptions")]
        public virtual HttpResponseMessage GetFolders()
        {
            // Fetches only ObgynBLL rows whose ACTIVE column equals 1 and returns their
            // Description strings ordered by Description, with duplicates kept and an empty list
            // when none match.
            var ds = finder.Search<ObgynBLL>(string.Empty, false, new Predicate("ACTIVE", Operator.EqualTo, 1)).OrderBy(p => p.Description).Select(p => p.Description).ToList();

            return responseMaker.CreateOkResponse(Request, ds);
        }

        #endregion Full publics

        #region Overriding

        protected override HttpResponseMessage CheckEntityAccess(PatientObgynHistoryBLL entity)
        {
            // Returning null means access is granted; otherwise the restricted-access response is
            // returned instead of the entity.
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);
            return null;
        }

        protected override PatientObgynHistoryModel NewModel(PatientObgynHistoryBLL entity)
        {
            var model = new PatientObgynHistoryModel();
            // Fills the new model from the entity in the ToModel direction, so the entity itself
            // is not changed.
            Mapper.MapAll<PatientObgynHistoryBLL>(model, entity, MapDirection.ToModel);
            return model;
        }

        #endregion Overriding
    }
}
