/*
 * Searches radiology records for a finder view and returns them sorted newest test date first.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Models.Encounter.Radiology;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;
using System.Linq;

namespace TorsaNia.Web.Controllers.Api.Encounter.Radiology {
	public class RadiologyFinderViewController : ApiController {
		private readonly IHTTPResponseMaker responseMaker;
		private readonly RadiologyFinderViewSvc radFinderViewSvc;
		private readonly ISanitizer sanitizer;

		public RadiologyFinderViewController(IHTTPResponseMaker responseMaker, RadiologyFinderViewSvc radFinderViewSvc, ISanitizer sanitizer) {
			this.responseMaker = responseMaker;
			this.radFinderViewSvc = radFinderViewSvc;
			this.sanitizer = sanitizer;
		}

		[HttpGet]
		[PrefAccess(PrefName.RAD_CARE)]
		[Route("api/RadiologyFinderView")]
		public HttpResponseMessage Get([FromUri] RadiologySearchArgsModel sa) {
			// A null search model is rejected with 400 before any of its fields are touched.
			if (sa == null) {
				return responseMaker.CreateBadRequestResponse(Request, "Search args cannot be null");
			}
			// IncludeRestricted is forced to false whatever the client sent, so this endpoint
			// never asks the search for restricted records.
			sa.IncludeRestricted = false;
			var res = radFinderViewSvc.Search(sa.ToArgs());
			// Each result is wrapped with the sanitizer and then sorted by TestDate, newest first.
			// OrderByDescending is stable, so rows with equal dates keep the order the search
			// returned.
			return responseMaker.CreateOkResponse(Request, res.Select(v => { return new RadiologyFinderViewModel(v, sanitizer); }).OrderByDescending(lfv => { return lfv.TestDate; }));
		}
	}
}
