/*
 * Provides patient finder searches and the current user's most-recently-used patient list. Both
 * results pass through the restricted-access cache before being mapped to PatientFinderViewModel.
 * Search validates the web args and copies the name and institution filters into the
 * business-layer search args. It then builds paging with a stable sort and runs a paged search.
 * UpdateMostRecent records a patient in the user's finder history, which GetMostRecent reads back.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Patient;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
	/// <summary>
	/// Find patients
	/// </summary>
	[PrefObjectAccess(typeof(PatientBLL))]
    public class PatientFinderViewController : ApiController
    {
        /// <summary>
        /// The user is injected for the request through the CurrentUser attribute, and its id keys
        /// the most-recently-used list.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly PatientFinderHistoryUpdater finderHistoryUpdater;
        private readonly PatientFinderViewSvc patientFinderViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;

		public PatientFinderViewController(
			PatientFinderViewSvc patientFinderViewSvc, 
			IRestrictedAccessCache restrictedAccessCache, 
			IHTTPResponseMaker responseMaker,
            [CurrentUser] DravivelUserBLL currentUser,
            PatientFinderHistoryUpdater finderHistoryUpdater)
        {
            this.patientFinderViewSvc = patientFinderViewSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
		    this.currentUser = currentUser;
            this.finderHistoryUpdater = finderHistoryUpdater;
        }

        [HttpGet]
		public HttpResponseMessage Search([FromUri] TorsaNia.Web.Models.Patient.PatientFinderSearchArgs searchArgs)
		{
		    // Invalid args return 400 with the args themselves as the body.
		    if (!searchArgs.Validate())
		        return responseMaker.CreateBadRequestResponse(Request, searchArgs);

		    var preds = new SelveMex.Common.BLL.FinderSearch.PatientFinderSearchArgs()
		    {
		        LastName = searchArgs.LastName,
                FirstName = searchArgs.FirstName,
                InstitutionId = searchArgs.InstitutionId
		    };

		    var pagingArgs = new PatientFinderPagingArg
		    {
		        SortExpression = searchArgs.GetSortExpression() + ",PATIENT_ID",
                Page = searchArgs.Page.Value,
                PageSize = searchArgs.PageSize.GetValueOrDefault(15)
		    };
		            
            var entities = patientFinderViewSvc.PagedSearch(preds, pagingArgs).ToList();
            // Restricted patients are removed after the page has been fetched, so a page can hold
            // fewer than PageSize rows.
            var nonRestricted = entities.ApplyRestrictedCheck(restrictedAccessCache);

			return responseMaker.CreateOkResponse(Request, nonRestricted.Select(v => new PatientFinderViewModel(v)));
		}

	    [HttpGet, Route("api/PatientFinderView/MostRecent")]
	    public HttpResponseMessage GetMostRecent()
	    {
	        IList<PatientFinderView> patientFinderViews;

            // The cast to int requires the current user to have an id, unlike UpdateMostRecent,
            // which checks for null first.
            patientFinderViews = patientFinderViewSvc.GetMRU((int)currentUser.DravivelUserId).ApplyRestrictedCheck(restrictedAccessCache); 

	        return responseMaker.CreateOkResponse(Request, patientFinderViews.Select(v => new PatientFinderViewModel(v)));
	    }

        [HttpPost, Route("api/PatientFinderView/MostRecent/{patientId:int}")]
        public HttpResponseMessage UpdateMostRecent(int patientId)
        {
            // Without a user id nothing is recorded, but the call still answers 200.
            if (currentUser.DravivelUserId != null)
            {
                finderHistoryUpdater.Update(patientId, (int)currentUser.DravivelUserId);
            }

            return responseMaker.CreateOkResponse(Request, null);
        }
    }
}
