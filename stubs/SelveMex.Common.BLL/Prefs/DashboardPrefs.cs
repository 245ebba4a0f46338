// Stand-in for the framework's appointment dashboard preferences (the appointment finder and the
// check-in notifications), typed.
using System.Drawing;

namespace SelveMex.Common.BLL.Prefs
{
    public partial interface IPrefMgr
    {
        DashboardPrefs Dashboard { get; }
    }

    public partial class PrefMgrInj
    {
        private DashboardPrefs dashboard;

        public DashboardPrefs Dashboard => dashboard ?? (dashboard = new DashboardPrefs(this));

        internal int? Int(PrefName prefName) => FetchPrefValue(prefName) as int?;
    }

    public class DashboardPrefs : PrefGroup
    {
        public DashboardPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public bool DashboardAdminAppts => PrefMgr.Bool(PrefName.DashboardAdminAppts);
        public bool OtherProvidersInAppointmentList => PrefMgr.Bool(PrefName.OtherProvidersInAppointmentList);
        public bool ProviderCheckInNotifications => PrefMgr.Bool(PrefName.ProviderCheckInNotifications);
        public bool OtherProvidersCheckInNotification => PrefMgr.Bool(PrefName.OtherProvidersCheckInNotification);

        /// <summary>The user's saved appointment searches (XML), and the id of the one to start with.</summary>
        public string AppointmentFinderSearches => PrefMgr.Text(PrefName.AppointmentFinderSearches);
        public int? DefaultAppointmentFinderSearch => PrefMgr.Int(PrefName.DefaultAppointmentFinderSearch);

        public Color AdminApptColor => PrefMgr.Int(PrefName.AdminApptColor) is int argb ? Color.FromArgb(argb) : Color.LightSteelBlue;
        public Color NotCheckedInColor => PrefMgr.Int(PrefName.NotCheckedInColor) is int argb ? Color.FromArgb(argb) : Color.LightCoral;
    }
}
