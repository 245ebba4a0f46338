/*
 * Serves patient injury notes through the shared entity controller base. A note carries no patient
 * id of its own, so the access check loads the parent patient injury and asks the restricted
 * access cache about that injury's patient. Models are filled from the entity by Mapper.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientInjuryNoteBLL))]
    public class PatientInjuryNoteController : ApiEntityControllerBase<PatientInjuryNoteBLL, PatientInjuryNoteModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientInjuryNoteController(
            IEntityFinder finder
            , IEntityFactory factory
            , WebApiSaveHelper saveHelper
            , IHTTPResponseMaker responseMaker
            , IRestrictedAccessCache restrictedAccessCache
            ) : base(finder, factory, saveHelper, responseMaker) {
                this.restrictedAccessCache = restrictedAccessCache;
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientInjuryNoteBLL entity) {
            // The note must have a PatientInjuryId, because .Value throws
            // InvalidOperationException when it is null. Each check costs one extra load of the
            // parent injury.
            var patInjury = finder.SafeLoad<PatientInjuryBLL>(entity.PatientInjuryId.Value);
            bool canAccess = this.restrictedAccessCache.CurrentUserCanAccess2(patInjury.PatientId);
            if (!canAccess) {
                return this.responseMaker.CreateRestrictedAccessResponse(Request);
            }

            // Null means access is allowed; any other return is the reply sent instead.
            return null;
        }

        protected override PatientInjuryNoteModel NewModel(PatientInjuryNoteBLL entity) {
            var mod = new PatientInjuryNoteModel();
            Mapper.MapAll(mod, entity, MapDirection.ToModel);

            return mod;
        }
    }
}
