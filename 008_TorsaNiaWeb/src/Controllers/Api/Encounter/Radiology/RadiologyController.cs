/*
 * Handles radiology orders for an encounter: fetching one, preparing a new one from a radiology
 * code, and adding, updating or deleting through IRadiologyService. Each action confirms the
 * current user's encounter access with IAccessCheck. The encounter comes from a loaded
 * RadiologyBLL, a route id or the model's EncounterId. Lookups that find nothing return 404 before
 * the access check runs. Service results become HTTP responses through EncounterResponseHelper.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Radiology;
using TorsaNia.Web.Models.Encounter.Radiology;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter.Radiology {
	public class RadiologyController : ApiController {
		private readonly DravivelUserBLL currentUser;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly IRadiologyService radiologyService;
		/// <summary>
		/// Builds RadiologyBLL instances from a code, the user and an encounter for NewFromCode.
		/// </summary>
		private readonly RadiologyFactory radiologyFactory;
		private readonly IEntityFinder finder;
		private readonly EncounterResponseHelper encounterResponseHelper;
		private readonly IAccessCheck accessCheck;

		public RadiologyController([CurrentUser] DravivelUserBLL currentUser, IRadiologyService radiologyService, RadiologyFactory radiologyFactory, IEntityFinder finder,
				IHTTPResponseMaker responseMaker, EncounterResponseHelper encounterResponseHelper,
				IAccessCheck accessCheck) {
			this.currentUser = currentUser;
			this.responseMaker = responseMaker;
			this.radiologyService = radiologyService;
			this.radiologyFactory = radiologyFactory;
			this.finder = finder;
			this.encounterResponseHelper = encounterResponseHelper;
			this.accessCheck = accessCheck;
		}

		[HttpGet]
		[PrefAccess(PrefName.RAD_CARE)]
		[Route("api/Radiology/{radiologyId:int}")]
		public HttpResponseMessage Get(int radiologyId) {
			RadiologyBLL rad = finder.SafeLoad<RadiologyBLL>(radiologyId);
			if (rad == null) {
				return responseMaker.CreateNotFoundResponse<RadiologyBLL>(Request, radiologyId);
			}
			if (!accessCheck.Encounter(rad.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				// The forbidden response names the loaded record's RadiologyId rather than the
				// route value.
				return responseMaker.CreateForbiddenResponse<RadiologyBLL>(Request, rad.RadiologyId.Value);
			}
			return responseMaker.CreateOkResponse(Request, new RadiologyModel(rad));
		}

		[HttpGet]
		[PrefAccess(PrefName.RAD_CARE_ADD)]
		[Route("api/Radiology/newFromCode/{clinicalCodeId:int}/{encounterId:int}")]
		public HttpResponseMessage NewFromCode(int clinicalCodeId, int encounterId) {
			// Order matters for the client: the code is checked first, so an unknown code id gives
			// 404 even when the user has no access to the encounter.
			RadiologyCodeBLL code = finder.SafeLoad<RadiologyCodeBLL>(clinicalCodeId);
			if (code == null) {
				return responseMaker.CreateNotFoundResponse<RadiologyCodeBLL>(Request, clinicalCodeId);
			}
			if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);
			}
			// The encounter is loaded only after access passes. The new RadiologyBLL is returned
			// as a model, and nothing in this action saves it.
			RadiologyBLL rad = radiologyFactory.Create(code, currentUser, finder.SafeLoad<EncounterBLL>(encounterId));
			return responseMaker.CreateOkResponse(Request, new RadiologyModel(rad));
		}

		[HttpPost]
		[PrefAccess(PrefName.RAD_CARE_ADD)]
		public HttpResponseMessage Post(AddUpdateRadiologyModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Access is judged on the EncounterId the client supplies. The denial carries a plain
			// message rather than an entity type and id.
			if (!accessCheck.Encounter(model.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse(Request, "Access Denied");
			}
			return encounterResponseHelper.GetResponse(radiologyService.AddRadiology(model.ToAddUpdateRadiologyArg(), currentUser), Request);
		}

		[HttpPut]
		[PrefAccess(PrefName.RAD_CARE_EDIT)]
		public HttpResponseMessage Put(AddUpdateRadiologyModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Update repeats the add checks exactly and differs only in the pref and the service
			// method.
			if (!accessCheck.Encounter(model.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse(Request, "Access Denied");
			}
			return encounterResponseHelper.GetResponse(radiologyService.UpdateRadiology(model.ToAddUpdateRadiologyArg(), currentUser), Request);
		}

		[HttpDelete]
		[PrefAccess(PrefName.RAD_CARE_DELETE)]
		public HttpResponseMessage Delete([FromUri] DeleteRadiologyModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Delete checks access against the stored record's encounter, so the encounter comes
			// from the database rather than from the request.
			RadiologyBLL rad = finder.SafeLoad<RadiologyBLL>(model.RadiologyId.Value);
			if (rad == null) {
				return responseMaker.CreateNotFoundResponse<RadiologyBLL>(Request, model.RadiologyId.Value);
			}
			if (!accessCheck.Encounter(rad.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<RadiologyBLL>(Request, rad.RadiologyId.Value);
			}
			return encounterResponseHelper.GetResponse(radiologyService.DeleteRadiology(model.ToDeleteRadiologyArg(), currentUser), Request);
		}
	}
}
