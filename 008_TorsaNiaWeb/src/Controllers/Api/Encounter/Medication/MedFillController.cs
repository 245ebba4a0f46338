/*
 * Serves medication fills over HTTP: reading one, building a new fill from a medication, adding,
 * updating and returning a fill to stock. The read, build and return actions load the entity with
 * IEntityFinder and check the current user's encounter access first. Add and update rely on model
 * validation and pass only the converted argument to IMedFillService. Service results flow through
 * ResponseErrorAdapter, which is handed a lambda that builds a MedicationFillModel from the
 * result's Fill.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Web.Models.Encounter.Medication;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;
using Med = TorsaNia.Web.Models.Encounter.Medication;

namespace TorsaNia.Web.Controllers.Api.Encounter.Medication {
	public class MedFillController : ApiController {
		private readonly IEntityFinder finder;
		private readonly DravivelUserBLL currentUser;
		private readonly IAccessCheck accessCheck;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly IMedFillService medFillSvc;
		private readonly ResponseErrorAdapter responseErrorAdapter;

		public MedFillController(IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser, 
				IAccessCheck accessCheck, IHTTPResponseMaker responseMaker, IMedFillService medFillSvc, ResponseErrorAdapter responseErrorAdapter) {
			this.finder = finder;
			this.currentUser = currentUser;
			this.accessCheck = accessCheck;
			this.responseMaker = responseMaker;
			this.medFillSvc = medFillSvc;
			this.responseErrorAdapter = responseErrorAdapter;
		}

		[HttpGet]
		[Route("api/MedFill/{medFillId:int}")]
		[PrefAccess(PrefName.MED_LIST)]
		public HttpResponseMessage Get(int medFillId) {
			// A missing id yields 404 first. Only a loaded fill goes on to the access check, which
			// uses the encounter of the fill's parent medication.
			MedicationFillBLL fill = finder.SafeLoad<MedicationFillBLL>(medFillId);
			if (fill == null) {
				return responseMaker.CreateNotFoundResponse<MedicationFillBLL>(Request, medFillId);
			}
			MedicationBLL med = fill.Medication;
			if (!accessCheck.Encounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<MedicationFillBLL>(Request, medFillId);
			}
			return responseMaker.CreateOkResponse(Request, new MedicationFillModel(fill));
		}

		[HttpGet]
		[PrefAccess(PrefName.MED_MANAGE)]
		[Route("api/MedFill/newFromMed/{medicationId:int}")]
		public HttpResponseMessage NewFromMed(int medicationId) {
			MedicationBLL med = finder.SafeLoad<MedicationBLL>(medicationId);
			// The access check runs only when the medication loads. For an id that loads nothing,
			// the call goes straight to the service, and its result decides the response.
			if (med != null && !accessCheck.Encounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<MedicationBLL>(Request, medicationId);
			}
			var res = medFillSvc.NewFromMed(medicationId);
			// Med:: is the namespace alias qualifier for the Med alias and names the same
			// MedicationFillModel used in Get. The lambda leaves building it from res.Fill to the
			// adapter.
			return responseErrorAdapter.ToResponseMessage(Request, res, () => { return new Med::MedicationFillModel(res.Fill); });
		}

		[HttpPost]
		[PrefAccess(PrefName.MED_MANAGE)]
		[Route("api/MedFill")]
		public HttpResponseMessage Post(AddMedFillModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			// Unlike the load-based actions, add and update make no encounter access check in this
			// controller and pass no current user to the service.
			var res = medFillSvc.AddMedFill(model.ToArg());
			return responseErrorAdapter.ToResponseMessage(Request, res, () => { return new Med::MedicationFillModel(res.Fill); });
		}

		[HttpPut]
		[PrefAccess(PrefName.MED_EDIT)]
		[Route("api/MedFill")]
		public HttpResponseMessage Put(UpdateMedFillModel model) {
			if (!ModelState.IsValid || !model.Validate()) {
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}
			var res = medFillSvc.UpdateMedFill(model.ToArg());
			return responseErrorAdapter.ToResponseMessage(Request, res, () => { return new Med::MedicationFillModel(res.Fill); });
		}
		
		[HttpDelete]
		[Route("api/MedFill/{medFillId:int}/returntostock")]
		[PrefAccess(PrefName.MED_DELETE)]
		public HttpResponseMessage ReturnToStock(int medFillId) {
			MedicationFillBLL fill = finder.SafeLoad<MedicationFillBLL>(medFillId);
			// Same pattern as NewFromMed: access is checked against fill.Medication's encounter
			// only if the fill loads.
			if (fill != null && !accessCheck.Encounter(fill.Medication.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<MedicationFillBLL>(Request, medFillId);
			}
			var res = medFillSvc.ReturnToStock(medFillId);
			// Success returns 204 with no body. An error in the result goes through the adapter's
			// error overload instead of the lambda form used above.
			if (!res.HasError) {
				return responseMaker.CreateNoContentResponse(Request); //Nothing to return
			}
			return responseErrorAdapter.ToResponseMessage(Request, res.Error);
		}
	}
}
