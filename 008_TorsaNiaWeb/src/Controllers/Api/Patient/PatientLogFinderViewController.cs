/*
 * Lists the log finder view rows for one patient. The route checks the current user's access to
 * the patient id, then loads the patient and answers 404 if it is missing. It then asks
 * PatientLogFinderViewSvc for that patient's logs and wraps each row in PatientLogFinderViewModel.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientLogFinderViewController : ApiController
    {
        private readonly PatientLogFinderViewSvc patientLogFinderViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;

        public PatientLogFinderViewController(
            IRestrictedAccessCache restrictedAccessCache
            , IHTTPResponseMaker responseMaker
            , PatientLogFinderViewSvc patientLogFinderViewSvc
            , IEntityFinder finder
            ) {
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.patientLogFinderViewSvc = patientLogFinderViewSvc;
            this.finder = finder;
        }

        [HttpGet]
        [Route("api/PatientLogFinderView/GetForPatient/{patientId:int}")]
        public HttpResponseMessage GetForPatient([FromUri] int patientId) {
            // Access is checked on the raw route id before any load, which is the reverse of the
            // note view route's order. A denial here uses the forbidden response rather than the
            // restricted-access response the entity controllers return.
            bool canAccess = this.restrictedAccessCache.CurrentUserCanAccess2(patientId);
            if (!canAccess) {
                return this.responseMaker.CreateForbiddenResponse(Request);
            }

            var pat = this.finder.SafeLoad<PatientBLL>(patientId);
            if (pat == null) {
                return this.responseMaker.CreateNotFoundResponse<PatientBLL>(Request, patientId);
            }

            // The service receives the loaded PatientBLL rather than the id. The Select is
            // deferred, so rows are projected only when the result is enumerated.
            return this.responseMaker.CreateOkResponse(Request, this.patientLogFinderViewSvc.GetPatientLogs(pat)
                .Select(x => new PatientLogFinderViewModel(x)));
        }
    }
}
