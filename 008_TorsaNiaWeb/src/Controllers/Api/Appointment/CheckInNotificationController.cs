/*
 * Serves check-in notifications to the dashboard. Enabled reports whether the user should receive
 * them, and Get returns today's checked-in appointments matching the user's provider role and
 * division subscriptions. ShouldEnable and Get each open their own transaction to read the user's
 * notification subscriptions. The appointment search itself runs after that transaction is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Appointment;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class CheckInNotificationController : ApiController
    {
        readonly DravivelUserBLL currentUser;
        readonly ITimeSvc timeSvc;
        readonly ITransFactory transFactory;
        readonly IEntityFinder finder;
        readonly IPrefMgr prefMgr;
        readonly AppointmentFinderViewSvc appointmentFinderViewSvc;
        readonly IHTTPResponseMaker responseMaker;

        /// <summary>
        /// Class constructor 
        /// </summary>
        public CheckInNotificationController([CurrentUser]DravivelUserBLL currentUser, ITimeSvc timeSvc, ITransFactory transFactory, IEntityFinder finder, IPrefMgr prefMgr, AppointmentFinderViewSvc appointmentFinderViewSvc, IHTTPResponseMaker responseMaker)
        {
            this.currentUser = currentUser;
            this.timeSvc = timeSvc;
            this.transFactory = transFactory;
            this.finder = finder;
            this.prefMgr = prefMgr;
            this.appointmentFinderViewSvc = appointmentFinderViewSvc;
            this.responseMaker = responseMaker;
        }

        /// <returns>Today's checked-in appointments the user is notified about.</returns>
        [HttpGet]
        public HttpResponseMessage Get([FromUri] CheckInNotificationArg notificationArg)
        {
            // A disabled user gets an OK with an empty list rather than an error, and this happens
            // before argument validation.
            if (!ShouldEnable())
            {
                return responseMaker.CreateOkResponse(Request, new List<CheckInNotificationModel>());
            }

            if (!notificationArg.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, notificationArg);
            }

            var searchArgs = new AppointmentFinderSearchArgs();
            // From and To are both set to today's date, so a request at 14:30 limits both ends to
            // that day's date.
            searchArgs.StartDateFrom = timeSvc.Now.Date;
            searchArgs.StartDateTo = timeSvc.Now.Date;

            // A null IsProvider counts as false; the provider filter applies only when the
            // dashboard preference is also on.
            if (currentUser.IsProvider.GetValueOrDefault() && prefMgr.Dashboard.ProviderCheckInNotifications)
            {
                searchArgs.PrimaryProviderIds = new List<int> { currentUser.DravivelUserId.Value };
            }

            searchArgs.HasCheckIn = true;
            searchArgs.IncludeOtherProvidersInAppointmentList = prefMgr.Dashboard.OtherProvidersCheckInNotification;

            List<AppointmentFinderView> appointments;
            using (TransBLL trans = transFactory.CreateTrans())
            {
                // Each subscription adds its division access id, so the search includes resources
                // from every subscribed division.
                foreach (DravivelUserNotificationBLL userNotification in DravivelUserNotificationBLL.GetUsersNotifications(trans, finder, currentUser.DravivelUserId.Value))
                {
                    searchArgs.ResourceDivisionAccessIds.Add(userNotification.NotifForDivisionAccessId.Value);
                }
            }

            // The client's last update date is passed to the search.
            searchArgs.UpdateDate = notificationArg.LastUpdateDate.Value;
            appointments = appointmentFinderViewSvc.Search(searchArgs);

            // The Select is lazy, so each view is converted to a notification model when the
            // response is serialized.
            return responseMaker.CreateOkResponse(Request, appointments.Select(a => new CheckInNotificationModel(a)));
        }

        /// <returns>Indicates if this controller should be enabled.</returns>
        [HttpGet]
        [Route("api/CheckInNotification/Enabled")]
        public HttpResponseMessage Enabled()
        {
            return responseMaker.CreateOkResponse(Request, ShouldEnable());
        }

        public bool ShouldEnable()
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                List<DravivelUserNotificationBLL> userNotifications = DravivelUserNotificationBLL.GetUsersNotifications(trans, finder, currentUser.DravivelUserId.Value);
                // Because && binds tighter than ||, a provider with the preference on is enabled,
                // and so is any user with at least one subscription.
                return currentUser.IsProvider.GetValueOrDefault() && prefMgr.Dashboard.ProviderCheckInNotifications || userNotifications.Count > 0;
            }
        }
    }
}
