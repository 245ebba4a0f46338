/*
 * Serves appointment finder results over HTTP: one appointment by id, all appointments of a
 * patient, or a paged list built from ad-hoc criteria or from a saved search picked by id. Each
 * action builds an AppointmentFinderSearchArgs, runs it through afvs.Search, passes the results
 * through ApplyRestrictedCheck with the restricted-access cache, and wraps each appointment in an
 * AppointmentFinderViewModel. Each view model is also given the current user's access flag for
 * that patient. Status codes come from the injected response maker's Ok, NotFound and BadRequest
 * helpers.
 */
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.Appointment;
using System.Linq;
using System.Web.Http;
using System.Net.Http;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared;
using System.Web.Http.Description;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Util.Html;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
	[PrefAccess(PrefName.MenuAppointmentsDashboard)]
	public class AppointmentFinderViewController : ApiController
	{
		private readonly AppointmentFinderViewSvc afvs;
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IPrefMgr prefMgr;
		private readonly AppointmentFinderViewUIHelper uiHelper;
		private readonly DravivelUserBLL currentUser;
		private readonly AppointmentFinderSearchCollectionLoader loader;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly ISanitizer sanitizer;

		public AppointmentFinderViewController(
			AppointmentFinderViewSvc afvs, 
			IRestrictedAccessCache restrictedAccessCache,
			IPrefMgr prefMgr,
			AppointmentFinderViewUIHelper uiHelper,
			[CurrentUser] DravivelUserBLL currentUser, AppointmentFinderSearchCollectionLoader loader,
			IHTTPResponseMaker responseMaker, ISanitizer sanitizer)
		{
			this.afvs = afvs;
			this.restrictedAccessCache = restrictedAccessCache;
			this.prefMgr = prefMgr;
			this.uiHelper = uiHelper;
			this.currentUser = currentUser;
			this.loader = loader;
			this.responseMaker = responseMaker;
			this.sanitizer = sanitizer;
		}

		[HttpGet]
		[Route("api/AppointmentFinderView/{appointmentId:int}")]
		public HttpResponseMessage Get([FromUri] int appointmentId)
		{
			// Only AppointmentId is set. If no appointment is found or the restricted check drops
			// it, FirstOrDefault yields null and the caller gets a not-found response naming
			// AppointmentBLL and the id.
			AppointmentFinderSearchArgs criteria = new AppointmentFinderSearchArgs
			{
				AppointmentId = appointmentId
			};

			AppointmentFinderViewModel viewModel = afvs.Search(criteria)
												  .ApplyRestrictedCheck(restrictedAccessCache)
												  .Select(appt =>
													 new AppointmentFinderViewModel(
														 appt, uiHelper, sanitizer, restrictedAccessCache.CurrentUserCanAccess2(appt.PatientId)))
												  .FirstOrDefault();

			if (viewModel != null)
			{
				return responseMaker.CreateOkResponse(Request, viewModel);
			}

			return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, appointmentId);
		}

		[HttpGet]
		[Route("api/AppointmentFinderView/patient/{patientId:int}")]
		public HttpResponseMessage GetForPatient([FromUri] int patientId)
		{
			AppointmentFinderSearchArgs criteria = new AppointmentFinderSearchArgs
			{
				PatientId = patientId
			};

			// There is no paging or ordering here, so every appointment of the patient that passes
			// the restricted check is returned, in the order Search yields them.
			var viewModel = afvs.Search(criteria)
				.ApplyRestrictedCheck(restrictedAccessCache)
				.Select(appt =>
					new AppointmentFinderViewModel(
						appt, uiHelper, sanitizer, restrictedAccessCache.CurrentUserCanAccess2(appt.PatientId)));

			return responseMaker.CreateOkResponse(Request, viewModel);
		}

		[HttpGet]
		public HttpResponseMessage Get([FromUri] AppointmentFinderViewSearchArgsModel sa)
		{
			AppointmentFinderSearchArgs criteria;
			// A null or empty Id means ad-hoc criteria from the query string. Any other value
			// selects a saved search, and the model's criteria fields are then ignored, though
			// Page still applies.
			if (string.IsNullOrEmpty(sa.Id))
			{
				// check the model only if the search is given by the model whom id is empty
				if (!sa.Validate())
				{
					return responseMaker.CreateBadRequestResponse(Request, sa, null);
				}

				criteria = BuildFromModel(sa);
			}
			else
			{
				criteria = BuildFromPref(sa.Id);
				if (criteria == null)
				{
					return responseMaker.CreateBadRequestResponse(Request, sa, null);
				}
			}
			
			// Paging uses a fixed page size of 15 and a 1-based page number, so page 3 skips 30
			// rows and returns rows 31 to 45. A missing page is treated as the first page.
			var appointments = afvs.Search(criteria)
				.ApplyRestrictedCheck(restrictedAccessCache)
				.OrderBy(s => s.StartDate)
				.ThenBy(s => s.PatientName)
				.Skip(((sa.Page ?? 1) - 1) * 15)
				.Take(15);

			// ToList runs the ordered, paged query and the mapping before the response is built.
			var viewModel = appointments
				.Select(a =>
					new AppointmentFinderViewModel(
					   a, uiHelper, sanitizer, restrictedAccessCache.CurrentUserCanAccess2(a.PatientId))).ToList();

			return responseMaker.CreateOkResponse(Request, viewModel);
		}

		[NonAction]
		public AppointmentFinderSearchArgs BuildFromPref(string id)
		{
			// The saved search Id's string form must equal the request id exactly, so a difference
			// in case or format finds nothing. If several entries share an Id, the first one wins.
			var savedSearch = AppointmentFinderSearchCollection.GetAllSavedSearches(prefMgr, currentUser, loader)
				.FirstOrDefault(f => f.Id.ToString() == id);

			if (savedSearch == null)
			{
				// null of the search is not found
				return null;
			}

			return savedSearch.Args;
		}

		[NonAction]
		public AppointmentFinderSearchArgs BuildFromModel(AppointmentFinderViewSearchArgsModel sa)
		{
			// Dates and dynamic-date settings come from the request. Whether admin appointments
			// and other providers' appointments are included comes from the current user's
			// dashboard prefs, so a caller cannot change it.
			var criteria = new AppointmentFinderSearchArgs()
			{
				DynamicSearchUsersType = sa.DynamicSearchUsersType,
				StartDateTo = sa.StartDateTo,
				StartDateFrom = sa.StartDateFrom,
				DynamicSearchDate = sa.DynamicSearchDate,
				IncludeAdminAppts = prefMgr.Dashboard.DashboardAdminAppts,
				IncludeOtherProvidersInAppointmentList = prefMgr.Dashboard.OtherProvidersInAppointmentList
			};
			// A null DivisionIds adds no division filter. Otherwise each id is appended to the
			// criteria's collection.
			sa.DivisionIds?.ForEach(id => criteria.DivisionIds.Add(id));

			return criteria;
		}
	}
}
