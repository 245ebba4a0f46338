/*
 * Supplies the whiteboard dashboard for the current user, and the whole controller requires the
 * WhiteboardDashboard preference. Get fetches appointments filtered by location, provider and
 * roomed state, runs them through the restricted-access helper and sorts them by location name. It
 * then loads orders for all appointment ids in one search and attaches them to each model whose
 * patient the user can access. Unroomed asks for appointments with empty location and provider
 * lists, includes unroomed ones, and keeps only those without a location.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Models.Whiteboard;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Whiteboard
{
	[PrefAccess(PrefName.WhiteboardDashboard)]
	public class WhiteboardController : ApiController
	{
		private readonly AppointmentFinderViewSvc afvs;
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly AppointmentFinderViewUIHelper uiHelper;
		private readonly DravivelUserBLL currentUser;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly ISanitizer sanitizer;
		private readonly WhiteboardOrderViewSvc orderViewSvc;

		public WhiteboardController(AppointmentFinderViewSvc afvs, IRestrictedAccessCache restrictedAccessCache,
			AppointmentFinderViewUIHelper uiHelper, [CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker,
			ISanitizer sanitizer, WhiteboardOrderViewSvc orderViewSvc)
		{
			this.afvs = afvs;
			this.restrictedAccessCache = restrictedAccessCache;
			this.uiHelper = uiHelper;
			this.currentUser = currentUser;
			this.responseMaker = responseMaker;
			this.sanitizer = sanitizer;
			this.orderViewSvc = orderViewSvc;
		}

		[HttpGet]
		public HttpResponseMessage Get([FromUri] WhiteboardSearchArgs searchArg)
		{
			var wbList =
				PatientRestrictedAccessHelper.ApplyRestrictedCheck(
					afvs.GetWhiteboardAppts(currentUser.DravivelUserId.Value, searchArg.LocationIds, searchArg.ProviderIds, searchArg.IncludeUnRoomed), restrictedAccessCache)
					.OrderBy(s => s.LocationName);

			var apptIds = wbList.Select(a => a.AppointmentId.Value).ToList();

			// Skips the order search when there are no appointments and uses an empty list
			// instead.
			var orders = apptIds.Count > 0 ? orderViewSvc.Search(apptIds) : new List<WhiteboardOrderView>();
			// Each model records whether the user can access its patient, so restricted rows can
			// still appear with that flag.
			var models = wbList.Select(a => new WhiteboardModel(a, restrictedAccessCache.CurrentUserCanAccess2((a).PatientId)))
				.ToList();

			foreach (WhiteboardModel model in models)
			{
				// Orders are attached only for accessible patients; other models keep whatever
				// Orders their constructor set. Matching is by AppointmentId, so appointment 7
				// gets every order whose AppointmentId is 7.
				if (!restrictedAccessCache.CurrentUserCanAccess2(model.PatientId))
					continue;
				model.Orders = orders.Where(o => o.AppointmentId == model.AppointmentId).Select(o => new WhiteboardOrderModel(o))
					.ToList();
			}


			return responseMaker.CreateOkResponse(Request, models.ToList());
		}

		[HttpGet]
		[Route("api/whiteboard/unroomed")]
		public HttpResponseMessage Unroomed()
		{
			// Passes true for includeUnRoomed, then keeps only appointments whose LocationId is
			// null. Each row carries the UI helper, the sanitizer and its patient access flag.
			var afs =
				PatientRestrictedAccessHelper.ApplyRestrictedCheck(
					afvs.GetWhiteboardAppts(currentUser.DravivelUserId.Value, new List<int>(), new List<int>(), true), restrictedAccessCache)
					.Where(a => a.LocationId == null)
					.OrderBy(s => s.LocationName)
					.Select(a => new AppointmentFinderViewModel(a, uiHelper, sanitizer, restrictedAccessCache.CurrentUserCanAccess2((a).PatientId)))
					.ToList();


			return responseMaker.CreateOkResponse(Request, afs);
		}
	}
}
