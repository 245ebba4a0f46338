/*
 * Lists immunization finder-view rows for one patient over GET, behind the
 * IMM_ImmunizationsVaccines preference. The patient id comes from an integer-constrained route
 * segment. Restricted access is checked first, and only then does the finder service load rows,
 * each wrapped in ImmunizationFinderViewModel.
 */
#region Using Directives

using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Immunization;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class ImmunizationFinderViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ImmunizationFinderViewSvc finderSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public ImmunizationFinderViewController(IHTTPResponseMaker responseMaker, 
            ImmunizationFinderViewSvc finderSvc,
            IRestrictedAccessCache restrictedAccessCache)
        {
            this.responseMaker = responseMaker;
            this.finderSvc = finderSvc;
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines)]
        [Route("api/ImmunizationFinderView/list/{patientId:int}")]
        [HttpGet]
        public HttpResponseMessage List(int patientId)
        {
            //  patient access check
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                // A patient the current user cannot reach gets a restricted-access response, and
                // the finder service is never queried.
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            // No patient-existence check is made here. The service result for the id is returned
            // as is, after projection.
            var results = this.finderSvc.GetByPatientId(patientId);
            var models = results.Select(x => new ImmunizationFinderViewModel(x));

            return this.responseMaker.CreateOkResponse(this.Request, models);
        }
    }
}
