/*
 * Returns the encounter-health view rows for one patient, after checking that the current user may
 * open that patient's record. The search service does the lookup, and each result is wrapped in a
 * view model for the response. When access is denied, a forbidden response is returned and the
 * search never runs.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.HealthResource;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
	public class EncounterPatientHealthViewController : ApiController
	{
		private readonly EncounterPatientHealthViewSvc encounterPatientHealthViewSvc;
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IHTTPResponseMaker responseMaker;
		
		public EncounterPatientHealthViewController(IRestrictedAccessCache restrictedAccessCache,
			IHTTPResponseMaker responseMaker,
			EncounterPatientHealthViewSvc encounterPatientHealthViewSvc)
		{
			this.restrictedAccessCache = restrictedAccessCache;
			this.responseMaker = responseMaker;
			this.encounterPatientHealthViewSvc = encounterPatientHealthViewSvc;
		}
		
		[HttpGet, Route("api/EncounterPatientHealthView/list/{patientId:int}")]
		public HttpResponseMessage GetForPatient(int patientId)
		{
			// The access check comes first, so a denied user gets no search and no hint that any
			// rows exist.
			if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
			{
				return responseMaker.CreateForbiddenResponse(Request, null);
			}
			
			var searchArgs = new EncounterPatientHealthSearchArgs
			{
				PatientId = patientId
			};
			var results = encounterPatientHealthViewSvc.Search(searchArgs);
			// Select is deferred, so each view model is built only when the sequence is
			// enumerated.
			var models = results.Select(x => new EncounterPatientHealthViewModel(x));
			return responseMaker.CreateOkResponse(Request, models);
		}
	}
}
