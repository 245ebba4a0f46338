/*
 * Serves read-only patient plan views. It returns either one plan by id, or a list of plans for a
 * patient id and/or plan id as of a date. Each path first loads the underlying patient or plan
 * entity, returning not-found when it is missing. It also checks the current user's restricted
 * access to the owning patient before querying PatientPlanViewSvc. Results are wrapped in
 * PatientPlanViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient.Plan;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientPlanViewController : ApiController
	{
		private readonly IHTTPResponseMaker responseMaker;
		private readonly PatientPlanViewSvc planViewSvc;
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IEntityFinder entityFinder;

		public PatientPlanViewController(
			PatientPlanViewSvc patientPlanViewSvc, 
			IHTTPResponseMaker responseMaker, 
			IRestrictedAccessCache restrictedAccessCache, 
			IEntityFinder entityFinder)
		{
			this.planViewSvc = patientPlanViewSvc;
			this.responseMaker = responseMaker;
			this.restrictedAccessCache = restrictedAccessCache;
			this.entityFinder = entityFinder;

		}

        /// <summary>
        /// The preference attribute sits on each action, since the class carries none.
        /// </summary>
        [HttpGet, Route("api/PatientPlanView/{patientPlanId:int}")]
        [PrefAccess(PrefName.PREFERENCE_PATIENT_PLANS)]
        public HttpResponseMessage Get(int patientPlanId)
        {
            PatientPlanBLL patientPlan = entityFinder.SafeLoad<PatientPlanBLL>(patientPlanId);
            if (patientPlan == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientPlanBLL>(Request, patientPlanId);
            }

            // Access is judged against the plan's owning patient, because the plan id alone
            // carries no restriction.
            bool canAccessPlans = restrictedAccessCache.CurrentUserCanAccess2(patientPlan.PatientId);
            if(!canAccessPlans)
                return responseMaker.CreateRestrictedAccessResponse(Request);

            var finderArgs = new PatientPlanFinderSearchArgs
            {
                PatientPlanId = patientPlanId
            };

            // The plan entity exists at this point, but the view search may still return nothing.
            // That case gets its own not-found response naming PatientPlanView.
            var entity = planViewSvc.Search(finderArgs).ToList().FirstOrDefault();

            if (entity == null)
            {
                return responseMaker.CreateNotFoundResponse(Request, "PatientPlanView", patientPlanId);
            }

            var model = new PatientPlanViewModel(entity);
            return responseMaker.CreateOkResponse(Request, model);
        }

        [HttpGet, Route("api/PatientPlanView/PatientPlans")]
        [PrefAccess(PrefName.PREFERENCE_PATIENT_PLANS)]
        public HttpResponseMessage GetPlans([FromUri] PatientPlanViewSearchArgs args)
        {
            // With neither id there is nothing to scope the query, so an empty list is returned
            // with 200 instead of all plans.
            if (!args.PatientId.HasValue && !args.PatientPlanId.HasValue)
            {
                return responseMaker.CreateOkResponse(Request, new List<PatientPlanViewModel>());
            }

            // For a patient id, access is checked before the patient is loaded, and the load only
            // confirms that the patient exists.
            if (args.PatientId.HasValue)
            {
                bool canAccessPlans = restrictedAccessCache.CurrentUserCanAccess2(args.PatientId);
                if (!canAccessPlans)
                    return responseMaker.CreateRestrictedAccessResponse(Request);

                var patient = entityFinder.SafeLoad<PatientBLL>(args.PatientId.Value);
                if (patient == null)
                {
                    return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, args.PatientId.Value);
                }
            }

            // When both ids are given, both checks apply independently. The plan check uses the
            // plan's own PatientId, not args.PatientId.
            if (args.PatientPlanId.HasValue)
            {
                PatientPlanBLL patientPlan = entityFinder.SafeLoad<PatientPlanBLL>(args.PatientPlanId.Value);
                if (patientPlan == null)
                {
                    return responseMaker.CreateNotFoundResponse<PatientPlanBLL>(Request, args.PatientPlanId.Value);
                }

                if (!restrictedAccessCache.CurrentUserCanAccess2(patientPlan.PatientId))
                    return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            // Both ids are forwarded as given, so a missing one stays null in the finder args.
            var finderArgs = new PatientPlanFinderSearchArgs
            {
                PatientId = args.PatientId,
                PatientPlanId = args.PatientPlanId
            };

            // The date and active flag are passed through unchanged to the service. The Select
            // below is lazy, so the models are built during serialization.
            var entities = planViewSvc.GetPlansByDate(finderArgs, args.DateForPatientPlans, args.Active);
            return responseMaker.CreateOkResponse(Request, entities.Select(x =>
            {
                return new PatientPlanViewModel(x);
            }));
        }
    }
}
