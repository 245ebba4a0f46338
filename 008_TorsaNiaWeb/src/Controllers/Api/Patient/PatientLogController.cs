/*
 * Serves patient log entries through the shared entity controller base. Each entity is gated on
 * the restricted access cache for its PatientId, and its model is built through the
 * PatientLogModel constructor rather than Mapper.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models;
using TorsaNia.Web.Models.Patient;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient {
    public class PatientLogController : ApiEntityControllerBase<PatientLogBLL, PatientLogModel> {
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientLogController(
            IEntityFinder finder
            , IEntityFactory entityFactory
            , WebApiSaveHelper saveHelper
            , IRestrictedAccessCache restrictedAccessCache
            , IHTTPResponseMaker responseMaker
        ) : base(finder, entityFactory, saveHelper, responseMaker) {
            this.restrictedAccessCache = restrictedAccessCache;
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientLogBLL entity) {
            // Null means access is allowed; otherwise the restricted-access response becomes the
            // reply.
            bool canAccess = this.restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId);
            if (!canAccess) {
                return this.responseMaker.CreateRestrictedAccessResponse(Request);
            }

            return null;
        }

        protected override PatientLogModel NewModel(PatientLogBLL entity) {
            // Unlike the injury controllers, the model fills itself from the entity in its
            // constructor.
            return new PatientLogModel(entity);
        }
    }
}
