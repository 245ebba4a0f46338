/*
 * Returns the eligibility view rows of one patient over HTTP GET. List runs its checks in a fixed
 * order: a missing patient id, then restricted access, then that the patient exists, then that the
 * optional eligibility record exists. Any failed check ends the request with its own response.
 * Only after all checks pass does it open a transaction, run the service search and wrap each
 * result in a view model.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Collections.Generic;
using TorsaNia.Web.Models.Patient;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientEligibilityViewController : ApiController
    {
        private readonly ITransFactory transFactory;
        private readonly PatientEligibilityViewSvc patientEligibilityViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder entityFinder;

        public PatientEligibilityViewController(
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker,
            ITransFactory transFactory,
            PatientEligibilityViewSvc patientEligibilityViewSvc,
            IEntityFinder entityFinder)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.patientEligibilityViewSvc = patientEligibilityViewSvc;
            this.entityFinder = entityFinder;
        }


        [PrefAccess(PrefName.PatientEligibilityShow)]
        [HttpGet, Route("api/PatientEligibilityView/list")]
        public HttpResponseMessage List([FromUri] PatientEligibilitySearchArgsModel args)
        {
            // With no patient id the caller gets 200 and an empty list, and none of the access or
            // existence checks run.
            if (!args.PatientId.HasValue)
            {
                return responseMaker.CreateOkResponse(Request, new List<PatientEligibilityViewModel>());
            }

            // Access is checked before existence, so a user without access gets the
            // restricted-access response even for a patient id that does not exist.
            if (!restrictedAccessCache.CurrentUserCanAccess2(args.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            if (entityFinder.SafeLoad<PatientBLL>(args.PatientId.Value) == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, args.PatientId.Value);
            }

            // The eligibility id is optional; when given it must load, or a 404 naming that id is
            // returned. Here it is only checked for existence.
            if (args.PatientEligibilityId != null)
            {
                if (entityFinder.SafeLoad<PatientEligibilityBLL>(args.PatientEligibilityId.Value) == null)
                {
                    return responseMaker.CreateNotFoundResponse<PatientEligibilityBLL>(Request, args.PatientEligibilityId.Value);
                }
            }

            // The transaction wraps both the service search and the building of the response.
            using (var dd = transFactory.CreateTrans())
            {
                // Select is deferred LINQ, so each service result is wrapped in a
                // PatientEligibilityViewModel only when the sequence is enumerated.
                IEnumerable<PatientEligibilityViewModel> results =
                    patientEligibilityViewSvc.Search(dd, args.ToArgs()).Select(x =>
                    {
                        return new PatientEligibilityViewModel(x);
                    });

                return responseMaker.CreateOkResponse(Request, results);
            }
        }
    }
}
