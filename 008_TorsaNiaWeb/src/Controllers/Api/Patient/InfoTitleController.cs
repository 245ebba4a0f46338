/*
 * Returns a patient's information title as a string, built from a preference-defined title
 * template. The route also requires the InformationTitle preference. The patient is loaded first
 * and the access check comes second. The title is then built by the helper and sanitized before it
 * goes into the response.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
	public class InfoTitleController : ApiController
	{
		private readonly IEntityFinder finder;
		private readonly IAccessCheck accessCheck;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly DravivelUserBLL currentUser;
		private readonly PAInfoTitleHelper titleHelper;
		private readonly ISanitizer sanitizer;
		private readonly IPrefMgr prefMgr;
		
		public InfoTitleController(IEntityFinder finder,
			IAccessCheck accessCheck,
			IHTTPResponseMaker responseMaker,
			[CurrentUser] DravivelUserBLL currentUser,
			PAInfoTitleHelper titleHelper,
			ISanitizer sanitizer,
			IPrefMgr prefMgr)
		{
			this.finder = finder;
			this.accessCheck = accessCheck;
			this.responseMaker = responseMaker;
			this.currentUser = currentUser;
			this.titleHelper = titleHelper;
			this.sanitizer = sanitizer;
			this.prefMgr = prefMgr;
		}
		
		[Route("api/InfoTitle/{patientId:int?}"), PrefAccess(PrefName.InformationTitle)]
		[HttpGet]
		public HttpResponseMessage InfoTitle(int patientId)
		{
			// SafeLoad is expected to return null for an unknown id, which the next check turns
			// into a not-found response.
			PatientBLL patient = finder.SafeLoad<PatientBLL>(patientId);
			if (patient == null)
			{
				return responseMaker.CreateNotFoundResponse(Request, $"Could not find patient with id {patientId}.");
			}
			// This runs only after the patient is found, so an unknown id reports not-found
			// whether or not the user has access to it.
			if (!accessCheck.RestrictedCheck(patientId, (int) currentUser.DravivelUserId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
			}
			// The template comes from the TorsaNia preference group, and the helper fills it in
			// from the loaded patient.
			string title = titleHelper.GetTitle(prefMgr.TorsaNia.PatientInfoTitlePA, patient, true);
			// Sanitizing runs on the finished title, so content substituted from patient fields is
			// sanitized along with the template text.
			title = sanitizer.Sanitize(title);
			return responseMaker.CreateOkResponse(Request, title);
		}
	}
}
