/*
 * Returns the vaccine quick-add list for one patient over GET, behind the
 * IMM_ImmunizationsVaccines preference. Access to the route's patient id is checked first. The
 * patient entity is then loaded and handed to the view service, and each row is wrapped in
 * VaccineQuickAddViewModel.
 */
#region Using Directives

using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.Patient;
using TorsaNia.Web.Models.Immunization;
using SelveMex.Common.BLL;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Web.Http;
using System.Net.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class VaccineQuickAddViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly VaccineQuickAddViewSvc viewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IEntityFinder finder;

        public VaccineQuickAddViewController(IHTTPResponseMaker responseMaker, VaccineQuickAddViewSvc viewSvc, IRestrictedAccessCache restrictedAccessCache, IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.viewSvc = viewSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.finder = finder;
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines)]
        [Route("api/VaccineQuickAddView/{patientId:int}")]
        [HttpGet]
        public HttpResponseMessage Get([FromUri] int patientId)
        {
            //  patient access check
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                // A denied id stops here, before any database load.
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            // Because access is checked first, a denied id gets restricted access whether or not
            // it exists. Only permitted ids can reach the not-found path below.
            var patient = this.finder.SafeLoad<PatientBLL>(patientId);
            if (patient == null)
                return this.responseMaker.CreateNotFoundResponse<PatientBLL>(this.Request, patientId);

            // ToList runs the service query and the projection here, before the response is built.
            var model = viewSvc.GetList(patient).Select(x => new VaccineQuickAddViewModel(x)).ToList();
            return this.responseMaker.CreateOkResponse(this.Request, model);
        }
    }
}
