/*
 * Exposes patient plans through the entity base controller and adds a route that reports whether a
 * patient plan is tied to one of the patient's eligibility records. Both the base entity routes
 * and that route pass through CheckEntityAccess, which asks the restricted access cache about the
 * plan's patient. The association check goes from the plan to the patient's eligibility links to
 * the eligibility records, and it answers true only when one of those records names the same plan
 * id.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Models.Patient.Plan;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientPlanBLL))]
    public class PatientPlanController : ApiEntityControllerBase<PatientPlanBLL, PatientPlanModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientPlanController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker
        )
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [HttpGet]
        [Route("api/PatientPlan/IsAssociatedWithPatientEligibility/{patientPlanId:int}")]
        [PrefAccess(PrefName.PATIENT_PLANS)]
        public HttpResponseMessage IsAssociatedWithPatientEligibility(int patientPlanId)
        {
            // A null result from SafeLoad is answered with not found.
            PatientPlanBLL patPlan = finder.SafeLoad<PatientPlanBLL>(patientPlanId);

            // entity not found
            if (patPlan == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientPlanBLL>(Request, patientPlanId);
            }

            HttpResponseMessage accessResponse = CheckEntityAccess(patPlan);
            if (accessResponse != null)
            {
                return accessResponse;
            }

            // Only medical plans can match; a patient plan with no Plan or with another plan type
            // gives false without any eligibility lookup.
            if (patPlan.Plan == null || patPlan.Plan.PlanType != PlanType.MEDICAL)
            {
                return responseMaker.CreateOkResponse(Request, false);
            }

            // Loads every eligibility link for the plan's patient.
            List<PatientEligibilityBLL> patEligs = finder.Search<PatientEligibilityBLL>("", new Predicate(PatientEligibilityBLL.PropName.PatientId, Operator.IsEqualTo, (int)patPlan.PatientId));

            // if the patient doesn't have any eligibility, then this plan isn't associated with anything
            if (patEligs.Count <= 0)
            {
                return responseMaker.CreateOkResponse(Request, false);
            }

            // EligibilityId is nullable, so the array may hold nulls; all ids go into one IsAnyOf
            // search instead of one load per link.
            int?[] eligIds = patEligs.Select(pe => pe.EligibilityId).ToArray();
            List<EligibilityBLL> eligs = finder.Search<EligibilityBLL>("", new Predicate(EligibilityBLL.PropName.EligibilityId, Operator.IsAnyOf, eligIds));

            // Example: the patient links to eligibilities 5 and 7, eligibility 7 has PlanId 12,
            // and this patient plan's PlanId is 12, so the answer is true; with no match it is
            // false.
            return responseMaker.CreateOkResponse(Request, eligs.Any(e => e.PlanId == patPlan.PlanId));
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientPlanBLL entity)
        {
            // Null means the current user may access the plan's patient.
            return restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId) ? null : responseMaker.CreateRestrictedAccessResponse(Request);
        }

        protected override PatientPlanModel NewModel(PatientPlanBLL entity)
        {
            return new PatientPlanModel(entity);
        }
    }
}
