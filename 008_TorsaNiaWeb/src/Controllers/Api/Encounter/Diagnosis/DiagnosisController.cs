/*
 * Exposes HTTP endpoints that link, list, reorder, add, edit and delete diagnoses, each a thin
 * wrapper over IDiagnosisService. Every action first checks ModelState and then the model's own
 * Validate, and returns a bad-request response if either fails. Only after that is the model
 * turned into a service argument. Write actions pass the injected current user to the service.
 * Their results become HTTP responses through EncounterResponseHelper, or through
 * ResponseErrorAdapter for linking.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Diagnosis;
using TorsaNia.Web.Models.Encounter.Diagnosis;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter.Diagnosis {
	public class DiagnosisController : ApiController {
		private readonly DravivelUserBLL currentUser;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly IDiagnosisService diagnosisService;
		private readonly EncounterResponseHelper encounterResponseHelper;
		private readonly ResponseErrorAdapter responseErrorAdapter;

		public DiagnosisController([CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker, IDiagnosisService diagnosisService,
				EncounterResponseHelper encounterResponseHelper, ResponseErrorAdapter responseErrorAdapter) {
			this.currentUser = currentUser;
			this.responseMaker = responseMaker;
			this.diagnosisService = diagnosisService;
			this.encounterResponseHelper = encounterResponseHelper;
			this.responseErrorAdapter = responseErrorAdapter;
		}

		[HttpPost]
		[Route("api/Diagnosis/LinkDiag")]
		public HttpResponseMessage LinkDiag(LinkDiagModel model) {
			// The || short-circuits, so model.Validate() runs only when binding produced no
			// ModelState errors.
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// LinkDiagnosis returns an EncounterResponse. An error in it becomes the adapter's
			// error response; otherwise the client gets an OK with an empty body.
			EncounterResponse res = diagnosisService.LinkDiagnosis(model.ToLinkDiagArg(), currentUser);
			if (res.HasError) {
				return responseErrorAdapter.ToResponseMessage(Request, res.Error);
			}
			return responseMaker.CreateOkResponse(Request, null);
		}

		[HttpGet]
		[Route("api/Diagnosis/GetLinkedDiags")]
		public HttpResponseMessage GetLinkedDiags([FromUri] GetLinkedDiagsModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Read-only lookup: it passes just the code id and code type, with no current user,
			// and returns whatever the service gives as the OK body.
			return responseMaker.CreateOkResponse(Request, diagnosisService.GetLinkedDiags(model.ClinicalCodeId, model.CodeType));
		}

		[HttpPost]
		[Route("api/Diagnosis/Reorder")]
		public HttpResponseMessage Post(ReorderDiagsModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Reorder has its own explicit route, unlike the AddDiagModel Post below, which
			// carries no Route attribute.
			return encounterResponseHelper.GetResponse(diagnosisService.ReorderDiagnoses(model.ToReorderDiagsArg(), currentUser), Request);
		}

		/// <summary>
		/// Adding is gated by PrefAccess on DIAGS_ADD. Editing below uses the same pref, while
		/// deleting uses DIAGS_DELETE.
		/// </summary>
		[HttpPost]
		[PrefAccess(PrefName.DIAGS_ADD)]
		public HttpResponseMessage Post(AddDiagModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			return encounterResponseHelper.GetResponse(diagnosisService.AddDiagnoses(model.ToAddDiagsArg(), currentUser), Request);
		}
		
		[HttpPut]
		[PrefAccess(PrefName.DIAGS_ADD)]
		public HttpResponseMessage Put(EditDiagModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			return encounterResponseHelper.GetResponse(diagnosisService.EditDiagnoses(model.ToEditDiagArg(), currentUser), Request);
		}

		[HttpDelete]
		[PrefAccess(PrefName.DIAGS_DELETE)]
		public HttpResponseMessage Delete([FromUri] DeleteDiagModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			return encounterResponseHelper.GetResponse(diagnosisService.DeleteDiagnoses(model.ToDeleteDiagArg(), currentUser), Request);
		}
	}
}
