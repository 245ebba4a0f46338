using SelveMex.Common.BLL.Medication;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Models.Medication;
using TorsaNia.Web.Util;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;

namespace TorsaNia.Web.Controllers.Api.Medication {
    /// <summary>
    /// Provides API to PatientMedicationView by Command model.
    /// </summary>
    public class MedicationViewController : ApiController {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly PatientMedicationViewSvc patientMedicationViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationViewController"/> class.
        /// </summary>
        /// <param name="patientMedicationViewSvc">The patient medication view service.</param>
        /// <param name="restrictedAccessCache">The restricted access cache.</param>
        /// <param name="responseMaker">The response maker.</param>
        public MedicationViewController(
            PatientMedicationViewSvc patientMedicationViewSvc,
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker) {
            this.responseMaker = responseMaker;
            this.patientMedicationViewSvc = patientMedicationViewSvc;
            this.restrictedAccessCache = restrictedAccessCache;
        }


        /// <summary>
        /// Gets the patient medication list by patient ID.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>Patient medication list wrapped in HttpResponseMessage</returns>
        [HttpGet]
        [PrefAccess(PrefName.MedicationFinder)]
        public HttpResponseMessage Get([FromUri] MedicationViewSearchArgs args) {
            // The access check runs before any medication data is loaded, so a restricted
            // patient's list is never read for this user. The attribute above separately requires
            // the MedicationFinder preference.
            if (!restrictedAccessCache.CurrentUserCanAccess2(args.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            var views =
                patientMedicationViewSvc
                    .GetCurrentMeds(args.PatientId)
                    .OrderByDescending(m => m.OrderDate)
                    .ThenByDescending(m => m.MedicationId)
                    .ToList();
            return responseMaker.CreateOkResponse(Request, views.Select(v => new MedicationViewModel(v)));
        }
    }
}
