/*
 * Returns the alert finder view rows for one patient. The route checks patient access first and
 * answers forbidden when that fails. Otherwise it builds search args from the preference manager
 * and the patient id, runs the view service search in a new transaction and maps each row to a
 * view model.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientAlertFinderViewController : ApiController
    {
        private readonly ITransFactory transFactory;
        private readonly IPrefMgr prefMgr;
        private readonly PatientAlertFinderViewSvc patientAlertFinderViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;

        public PatientAlertFinderViewController(
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker,
            ITransFactory transFactory,
            IPrefMgr prefMgr,
            PatientAlertFinderViewSvc patientAlertFinderViewSvc
        )
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.prefMgr = prefMgr;
            this.patientAlertFinderViewSvc = patientAlertFinderViewSvc;
        }

        [HttpGet]
        [Route("api/PatientAlertFinderView/patient/{patientId:int}")]
        public HttpResponseMessage GetForPatient(int patientId)
        {
            // Unlike the entity controllers, a denied patient here gets the forbidden response
            // rather than the restricted access response.
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return responseMaker.CreateForbiddenResponse(Request);
            }

            // The args take the preference manager in their constructor; only PatientId is set
            // here.
            var args = new PatientAlertFinderViewSearchArgs(prefMgr)
            {
                PatientId = patientId
            };

            // The transaction spans both the search and the creation of the response.
            using (var trans = transFactory.CreateTrans())
            {
                var models = patientAlertFinderViewSvc.Search(trans, args).Select(x => new PatientAlertFinderViewModel(x));
                return responseMaker.CreateOkResponse(Request, models);
            }
        }
    }
}
