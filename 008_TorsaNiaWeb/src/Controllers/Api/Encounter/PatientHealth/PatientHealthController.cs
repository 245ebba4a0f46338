/*
 * Adds and removes health resources on a patient record, both outside and inside encounters. The
 * routed add and delete work on ids directly and check access through the restricted-access cache.
 * Delete loads the record, refuses one tied to an encounter, marks it for deletion, validates it
 * and removes it through the save helper. The model-bound Post and Delete instead check their
 * model and pass it, with the current user, to the health resource service; the encounter response
 * helper turns the result into the reply.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Data;
using TorsaNia.Common.BLL.Encounter.HealthResource;
using TorsaNia.Web.Models.Encounter.PatientHealth;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using Serilog;

namespace TorsaNia.Web.Controllers.Api.Encounter.PatientHealth {
    public class PatientHealthController : ApiController {
        private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IHealthResourceService healthResourceSvc;
        private readonly EncounterResponseHelper encounterResponseHelper;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IEntityFinder entityFinder;
        private readonly WebApiSaveHelper saveHelper;

        public PatientHealthController([CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser, 
            IHealthResourceService healthResourceSvc, 
            IHTTPResponseMaker responseMaker, 
            EncounterResponseHelper encounterResponseHelper,
            IRestrictedAccessCache restrictedAccessCache, 
            IEntityFinder entityFinder, 
            WebApiSaveHelper saveHelper) {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.healthResourceSvc = healthResourceSvc;
            this.encounterResponseHelper = encounterResponseHelper;
            this.restrictedAccessCache = restrictedAccessCache;
            this.entityFinder = entityFinder;
            this.saveHelper = saveHelper;
        }

        [HttpPost, PrefAccess(PrefName.PWPAddEditPatientHealth)]
        [Route("api/PatientHealth/add/{patientId:int}/{healthResourceId:int}")]
        public HttpResponseMessage AddNew(int patientId, int healthResourceId) {

            // Access is checked before the service is called. The health resource id itself is
            // left to the service, and its result is wrapped in an EncounterPatientHealthModel.
            if(!restrictedAccessCache.CurrentUserCanAccess2(patientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            var result = healthResourceSvc.AddResource(patientId, healthResourceId);
            return responseMaker.CreateOkResponse(Request, new EncounterPatientHealthModel(result));
        }

        [HttpDelete, PrefAccess(PrefName.PWPDeletePatientResource)]
        [Route("api/PatientHealth/delete/{encounterPatientHealthId:int}")]
        public HttpResponseMessage Delete(int encounterPatientHealthId) {
            var encPatHealth = entityFinder.SafeLoad<EncounterPatientHealthBLL>(encounterPatientHealthId);
            if (encPatHealth is null)
                return responseMaker.CreateNotFoundResponse<EncounterPatientHealthBLL>(Request, encounterPatientHealthId);

            // A record with an EncounterId is refused here, before access is even checked.
            if (encPatHealth.EncounterId.HasValue)
                return this.responseMaker.CreateBadRequestResponse(Request, "You can't delete Resources associated with an Encounter from outside of that Encounter.");

            if(!restrictedAccessCache.CurrentUserCanAccess2(encPatHealth.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            // MarkForDeletion comes before Validate, so Validate runs against the record in its
            // pending-delete state. An invalid record gets a bad-request reply and nothing is
            // removed.
            encPatHealth.MarkForDeletion();
            if (!encPatHealth.Validate())
                return this.responseMaker.CreateBadRequestResponse(Request, encPatHealth);

            // The save helper performs the delete and builds the reply.
            return this.saveHelper.Delete(encPatHealth, Request);
        }

        [HttpPost, PrefAccess(PrefName.PWPAddEditPatientHealth)]
        public HttpResponseMessage Post(AddPatientHealthModel model) {
            // Post and the model-based Delete share this pattern: binding and model validation
            // first, then the service call with the current user.
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            return encounterResponseHelper.GetResponse(healthResourceSvc.AddResource(model, currentUser), Request);
        }

        [HttpDelete, PrefAccess(PrefName.PWPDeletePatientResource)]
        public HttpResponseMessage Delete([FromUri] DeletePatientHealthModel model) {
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            return encounterResponseHelper.GetResponse(healthResourceSvc.DeleteResource(model, currentUser), Request);
        }
    }
}
