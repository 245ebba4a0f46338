/*
 * Reads and updates a patient's additional-demographics record through the web API. The
 * class-level PrefObjectAccess attribute covers both actions. Get looks the record up by patient
 * id. Put loads the existing record by its own id and checks access both for the patient named in
 * the request and for the patient who owns the stored record. Only after both checks pass does it
 * map the changes onto the record and save it through the save helper.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
	[PrefObjectAccess(typeof(PatientBLL))]
	public class PatientAddlDemoController : ApiController
	{
		private readonly IHTTPResponseMaker responseMaker;
		private readonly IEntityFinder finder;
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly WebApiSaveHelper saveHelper;
		
		public PatientAddlDemoController(IHTTPResponseMaker responseMaker,
			IEntityFinder finder,
			IRestrictedAccessCache restrictedAccessCache,
			WebApiSaveHelper saveHelper)
		{
			this.responseMaker = responseMaker;
			this.finder = finder;
			this.restrictedAccessCache = restrictedAccessCache;
			this.saveHelper = saveHelper;
		}
		
		[HttpGet, Route("api/PatientAddlDemo/{patientId:int?}")]
		public HttpResponseMessage Get(int? patientId) // see [PrefObjectAccess]
		{
			// The route parameter is optional, so a request without an id reaches here and is
			// rejected before any lookup.
			if (!patientId.HasValue)
			{
				return responseMaker.CreateBadRequestResponse(Request, "PatientId can't be null.");
			}
			if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
			}
			
			// Filters on the PATIENT_ID column, so every additional-demographics row for that
			// patient comes back.
			var addlDemos = finder.Search<PatientAddlDemoBLL>("", false, new Predicate("PATIENT_ID", Operator.EqualTo, patientId.Value));
			// No rows for the patient gives a bad-request response, not a not-found response.
			if (addlDemos.Count == 0)
			{
				return responseMaker.CreateBadRequestResponse(Request, "No Additional Demographics found for Patient with Id" + patientId);
			}
			// if there are multiple, we'll just return the first one found
			return responseMaker.CreateOkResponse(Request, new PatientAddlDemoModel(addlDemos[0]));
		}
		
		[HttpPut, Route("api/PatientAddlDemo")]
		public HttpResponseMessage Put(PatientAddlDemoModel model) // see [PrefObjectAccess]
		{
			// This checks the patient named in the request body, before anything is loaded.
			if (!restrictedAccessCache.CurrentUserCanAccess2(model.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
			}
			
			if (!model.PatientAddlDemoId.HasValue)
			{
				return responseMaker.CreateBadRequestResponse(Request, "Model doesn't have an ID.");
			}
			PatientAddlDemoBLL addlDemo = finder.SafeLoad<PatientAddlDemoBLL>(model.PatientAddlDemoId.Value);
			if (addlDemo == null)
			{
				return responseMaker.CreateNotFoundResponse<PatientAddlDemoBLL>(Request, model.PatientAddlDemoId.Value);
			}
			// The stored record's PatientId may differ from the one in the request, so access to
			// the owning patient is checked again here; the first check alone would allow edits to
			// another patient's record.
			if (!restrictedAccessCache.CurrentUserCanAccess2(addlDemo.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
			}
			
			// Mapping happens only after both access checks pass, so a rejected request never
			// changes the loaded entity.
			model.MapToEntity(addlDemo);
			// The lambda builds the response model from the entity once the save helper has run.
			return saveHelper.Save(addlDemo, Request, () => new PatientAddlDemoModel(addlDemo));
		}
	}
}
