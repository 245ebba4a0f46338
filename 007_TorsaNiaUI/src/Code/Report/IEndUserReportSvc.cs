/*
 * Declares an asynchronous call that shows an end-user report for an id.
 */
using TorsaNia.UI.Code.Data.Report;

namespace TorsaNia.UI.Code.Report;

public interface IEndUserReportSvc {

    public Task ShowContextReport(ReportViewModel report, int id);

}
