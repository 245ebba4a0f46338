/*
 * Returns plan-finder rows filtered by one of three exclusive modes from the query-string
 * arguments. In eligibility mode, plans that already appear on an eligibility record are removed.
 * In secondary mode, only secondary plans are kept. Otherwise every plan except patient medical
 * coverage is kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Plan;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Plan
{
	public class PlanFinderViewController : ApiController
	{
		private readonly IHTTPResponseMaker responseMaker;
		private readonly PlanFinderViewSvc planFinderViewSvc;
		private readonly IEntityFinder entityFinder;
		
		public PlanFinderViewController(IHTTPResponseMaker responseMaker,
			PlanFinderViewSvc planFinderViewSvc,
			IEntityFinder entityFinder)
		{
			this.responseMaker = responseMaker;
			this.planFinderViewSvc = planFinderViewSvc;
			this.entityFinder = entityFinder;
		}
		
		[HttpGet, Route("api/PlanFinderView")]
		public HttpResponseMessage Get([FromUri]PlanFinderSearchArgsModel args)
		{
			List<PlanFinderView> results = planFinderViewSvc.Search(args.ToArgs());
			// The flags are checked in order, so if both are set, ShowEligibilityPlans wins and
			// ShowSecondaryPlans is ignored.
			if (args.ShowEligibilityPlans)
			{
				// Each eligibility that has a plan removes at most one view row, the first one
				// whose PlanId matches. For example, one eligibility on plan 4 removes only one of
				// two rows with PlanId 4.
				foreach (var elig in entityFinder.Search<EligibilityBLL>("", new Predicate("PLAN_ID", Operator.IsNotNull)))
				{
					// Copies the loop variable into a local before the lambda captures it.
					EligibilityBLL elig1 = elig;
					PlanFinderView cachePlan = results.FirstOrDefault(p => p.PlanId == elig1.PlanId);
					if (cachePlan != null)
					{
						results.Remove(cachePlan);
					}
				}
			}
			else if (args.ShowSecondaryPlans)
			{
				// A null Secondary counts as false, so those rows are dropped.
				results = results.Where(p => p.Secondary.GetValueOrDefault()).ToList();
			}
			else
			{
				// Default mode: everything but patient medical coverage plans.
				results = results.Where(p => p.PlanType != SelveMex.Common.BLL.PlanType.PatientMedicalCoverage).ToList();
			}
			return responseMaker.CreateOkResponse(Request, results.Select(p => new PlanFinderViewModel(p)));
		}
	}
}
