/*
 * Returns the sport finder view rows for one patient, guarded by both the patient info preference
 * attribute and the restricted access cache. When access is denied the route answers forbidden.
 * Otherwise it runs the view service inside a new transaction with args that hold only the patient
 * id, and maps each row to a view model.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientSportFinderViewController : ApiController
    {
        private readonly ITransFactory transFactory;
        private readonly PatientSportFinderViewSvc patientSportFinderViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;

        public PatientSportFinderViewController(
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker,
            ITransFactory transFactory,
            PatientSportFinderViewSvc patientSportFinderViewSvc
        )
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.patientSportFinderViewSvc = patientSportFinderViewSvc;
        }

        [HttpGet]
        [Route("api/PatientSportFinderView/patient/{patientId:int}")]
        [PrefAccess(PrefName.DOES_USER_HAVE_ACCESS_TO_PATIENT_INFO)]
        public HttpResponseMessage GetForPatient(int patientId)
        {
            // A denied patient gets the forbidden response, not the restricted access response
            // used by PatientSportController.
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return responseMaker.CreateForbiddenResponse(Request);
            }

            // Only PatientId is set, and unlike the alert finder view args these are built without
            // the preference manager.
            var args = new PatientSportSearchArgs
            {
                PatientId = patientId
            };

            // The transaction covers both the service call and the building of the response.
            using (var trans = transFactory.CreateTrans())
            {
                var models = patientSportFinderViewSvc.GetPatientSports(trans, args).Select(x => new PatientSportFinderViewModel(x));
                return responseMaker.CreateOkResponse(Request, models);
            }
        }
    }
}
