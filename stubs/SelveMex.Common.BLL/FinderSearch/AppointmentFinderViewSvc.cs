// Stand-in for the framework's appointment finder service (searches of APPOINTMENT_FINDER_VIEW, the
// whiteboard's list), its colours, and the saved appointment searches (a user's searches are kept as
// XML in the AppointmentFinderSearches preference; "My Appointments Today" is always offered).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.FinderSearch
{
    public class AppointmentFinderViewSvc : ViewSvcBase<AppointmentFinderView>
    {
        private readonly DravivelUserBLL currentUser;

        public AppointmentFinderViewSvc([ConnectionString] string connectionString, [CurrentUser] DravivelUserBLL currentUser)
            : base(connectionString)
        {
            this.currentUser = currentUser;
        }

        /// <summary>
        /// The patient appointments (and the admin ones when IncludeAdminAppts) matching every criterion given,
        /// by start. The people searched for are PrimaryProviderIds, or the current user (and those the user
        /// proxies for) by DynamicSearchUsersType: an appointment is theirs when one is its primary provider, or
        /// when it books one of ResourceDivisionAccessIds or (an admin appointment, or any with
        /// IncludeOtherProvidersInAppointmentList) one of their division accesses.
        /// </summary>
        public List<AppointmentFinderView> Search(AppointmentFinderSearchArgs args)
        {
            var preds = new SearchHelper();
            if (args.AppointmentId.HasValue)
                preds.AddPredicate("APPOINTMENT_ID", args.AppointmentId);
            if (args.PatientId.HasValue)
                preds.AddPredicate("PATIENT_ID", args.PatientId);
            DateTime? from = args.StartDateFrom, to = args.StartDateTo;
            if (args.DynamicSearchDate.HasValue)
                DynamicDateHelper.DateRangeFromDynamicDate(args.DynamicSearchDate.Value, out from, out to);
            if (from.HasValue)
                preds.AddPredicate("START_DATE", from.Value.Date, Operator.GreaterThanEqual);
            if (to.HasValue)
                preds.AddPredicate("START_DATE", to.Value.Date.AddDays(1), Operator.LessThan);
            if (args.DivisionIds.Count > 0)
                preds.AddPredicate("DIVISION_ID", args.DivisionIds, Operator.In);
            if (args.HasCheckIn.HasValue)
                preds.AddPredicate("CHECK_IN", null, args.HasCheckIn.Value ? Operator.IsNotNull : Operator.IsNull);
            if (args.UpdateDate.HasValue)
                preds.AddPredicate("UPDATE_DATE", args.UpdateDate, Operator.GreaterThanEqual);
            List<AppointmentFinderView> rows = Search("START_DATE", preds)
                .Where(r => r.IsPatAppt == true || (args.IncludeAdminAppts && r.IsAdminAppt == true)).ToList();

            List<int> people = args.PrimaryProviderIds.ToList();
            if (args.DynamicSearchUsersType.HasValue)
                people.AddRange(Whose(args.DynamicSearchUsersType.Value));
            if (people.Count == 0 && args.ResourceDivisionAccessIds.Count == 0)
                return rows;
            List<int> theirAccesses = people.Count == 0 ? new List<int>() : AccessesOf(people);
            Dictionary<int, List<int>> booked = Booked(rows.Select(r => r.AppointmentId.Value).ToList());
            return rows.Where(r =>
            {
                if (r.PrimaryProviderId.HasValue && people.Contains(r.PrimaryProviderId.Value))
                    return true;
                List<int> resources = booked.TryGetValue(r.AppointmentId.Value, out List<int> ids) ? ids : new List<int>();
                return resources.Intersect(args.ResourceDivisionAccessIds).Any()
                       || ((r.IsAdminAppt == true || args.IncludeOtherProvidersInAppointmentList) && resources.Intersect(theirAccesses).Any());
            }).ToList();
        }

        /// <summary>
        /// Today's patients who have checked in and not out, in the divisions the user works in: those in the
        /// locations given (and, with includeUnRoomed, those in none), of the providers given (all when none).
        /// </summary>
        public List<AppointmentFinderView> GetWhiteboardAppts(int dravivelUserId, List<int> locationIds, List<int> providerIds, bool includeUnRoomed)
        {
            List<int> divisions;
            using (var trans = new TransBLL(ConnectionString))
            {
                DravivelUserBLL user = EntityBase.Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId) }).FirstOrDefault();
                divisions = user == null ? new List<int>() : user.AccessibleDivisionIds(trans);
                trans.Commit();
            }
            if (divisions.Count == 0)
                return new List<AppointmentFinderView>();
            var preds = new SearchHelper();
            preds.AddPredicate("START_DATE", DateTime.Today, Operator.GreaterThanEqual);
            preds.AddPredicate("START_DATE", DateTime.Today.AddDays(1), Operator.LessThan);
            preds.AddPredicate("CHECK_IN", null, Operator.IsNotNull);
            preds.AddPredicate("CHECK_OUT", null, Operator.IsNull);
            preds.AddPredicate("IS_PAT_APPT", true);
            preds.AddPredicate("DIVISION_ID", divisions, Operator.In);
            if (providerIds.Count > 0)
                preds.AddPredicate("PRIMARY_PROVIDER_ID", providerIds, Operator.In);
            return Search("CHECK_IN", preds).Where(r => r.LocationId.HasValue
                    ? locationIds.Count == 0 || locationIds.Contains(r.LocationId.Value)
                    : includeUnRoomed)
                .ToList();
        }

        private IEnumerable<int> Whose(DynamicUsersType whose)
        {
            yield return currentUser.DravivelUserId.Value;
            if (whose != DynamicUsersType.MeAndMyProxyFors)
                yield break;
            var preds = new SearchHelper();
            preds.AddPredicate("PROXY_USER_ID", currentUser.DravivelUserId);
            foreach (DravivelUserProxyBLL proxy in Search<DravivelUserProxyBLL>("", preds))
                yield return proxy.DravivelUserId.Value;
        }

        private List<int> AccessesOf(List<int> userIds)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("DRAVIVEL_USER_ID", userIds, Operator.In);
            return Search<DivisionAccessBLL>("", preds).Select(a => a.DivisionAccessId.Value).ToList();
        }

        /// <summary>The resources each appointment books.</summary>
        private Dictionary<int, List<int>> Booked(List<int> appointmentIds)
        {
            if (appointmentIds.Count == 0)
                return new Dictionary<int, List<int>>();
            var preds = new SearchHelper();
            preds.AddPredicate("APPOINTMENT_ID", appointmentIds, Operator.In);
            return Search<AppointmentBLL>("", preds).ToDictionary(a => a.AppointmentId.Value, a => a.DivisionAccessIDs.ToList());
        }
    }

    /// <summary>The colours the appointment lists draw rows in.</summary>
    public class AppointmentFinderViewUIHelper
    {
        private readonly IPrefMgr prefMgr;
        private readonly ITimeSvc timeSvc;

        public AppointmentFinderViewUIHelper(IPrefMgr prefMgr, ITimeSvc timeSvc)
        {
            this.prefMgr = prefMgr;
            this.timeSvc = timeSvc;
        }

        public Color AdminApptColor => prefMgr.Dashboard.AdminApptColor;

        public Color NotCheckedInColor => prefMgr.Dashboard.NotCheckedInColor;

        /// <summary>A patient appointment whose start has passed without a check-in.</summary>
        public bool ShouldUseNotCheckedInColor(DateTime? checkIn, DateTime? startDate, bool isAdminAppt) =>
            !isAdminAppt && !checkIn.HasValue && startDate.HasValue && startDate.Value < timeSvc.Now;
    }

    /// <summary>A saved search of the appointment finder.</summary>
    public class AppointmentFinderSearch
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public AppointmentFinderSearchArgs Args { get; set; } = new AppointmentFinderSearchArgs();
    }

    /// <summary>Reads the searches a user saved (the AppointmentFinderSearches preference, an XML list).</summary>
    public class AppointmentFinderSearchCollectionLoader
    {
        public List<AppointmentFinderSearch> Load(IPrefMgr prefMgr)
        {
            string xml = prefMgr.Dashboard.AppointmentFinderSearches;
            if (string.IsNullOrWhiteSpace(xml))
                return new List<AppointmentFinderSearch>();
            using (var reader = new StringReader(xml))
                return (List<AppointmentFinderSearch>)new XmlSerializer(typeof(List<AppointmentFinderSearch>)).Deserialize(reader);
        }
    }

    public class AppointmentFinderSearchCollection : List<AppointmentFinderSearch>
    {
        /// <summary>The id of the search every user has: the user's appointments of today.</summary>
        public const int MyAppointmentsTodayId = 0;

        /// <summary>The search the finder starts with (DefaultAppointmentFinderSearch, else the first).</summary>
        public AppointmentFinderSearch DefaultSearch { get; private set; }

        public static AppointmentFinderSearchCollection GetAllSavedSearches(IPrefMgr prefMgr, DravivelUserBLL user, AppointmentFinderSearchCollectionLoader loader)
        {
            var searches = new AppointmentFinderSearchCollection
            {
                new AppointmentFinderSearch
                {
                    Id = MyAppointmentsTodayId,
                    Name = "My Appointments Today",
                    Args = new AppointmentFinderSearchArgs { DynamicSearchUsersType = DynamicUsersType.Me, DynamicSearchDate = DynamicDate.Today }
                }
            };
            searches.AddRange(loader.Load(prefMgr).Where(s => s.Id != MyAppointmentsTodayId));
            foreach (AppointmentFinderSearch search in searches)
            {
                search.Args.IncludeAdminAppts = prefMgr.Dashboard.DashboardAdminAppts;
                search.Args.IncludeOtherProvidersInAppointmentList = prefMgr.Dashboard.OtherProvidersInAppointmentList;
            }
            int? defaultId = prefMgr.Dashboard.DefaultAppointmentFinderSearch;
            searches.DefaultSearch = searches.FirstOrDefault(s => s.Id == defaultId) ?? searches[0];
            return searches;
        }
    }
}
