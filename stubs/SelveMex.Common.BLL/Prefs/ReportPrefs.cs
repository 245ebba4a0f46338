// Stand-in for the framework's report preferences: who may author reports, and who may run a report
// (the preference "Report<id>" when set, else ReportAccess).
namespace SelveMex.Common.BLL.Prefs
{
    public partial interface IPrefMgr
    {
        ReportsAndQueriesPrefs ReportsAndQueries { get; }

        bool CanAccessReport(int reportId);
    }

    public partial class PrefMgrInj
    {
        private ReportsAndQueriesPrefs reportsAndQueries;

        public ReportsAndQueriesPrefs ReportsAndQueries => reportsAndQueries ?? (reportsAndQueries = new ReportsAndQueriesPrefs(this));

        public bool CanAccessReport(int reportId) =>
            (FetchPrefValue("Report" + reportId) as bool?) ?? Bool(PrefName.ReportAccess);
    }

    public class ReportsAndQueriesPrefs : PrefGroup
    {
        public ReportsAndQueriesPrefs(IPrefMgr prefMgr) : base(prefMgr)
        {
        }

        public bool AuthorReports => PrefMgr.Bool(PrefName.AuthorReports);
    }
}
