/*
 * Loads a published end-user report for a given context id while the processing indicator shows,
 * then displays it in the image viewer, titled and described from the report itself.
 */
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Code.Report
{
    public class EndUserReportSvc : IEndUserReportSvc
    {
        private IProcessingSvc _processingSvc;
        private IDialogSvc _dialogSvc;
        private IEndUserReportRepo _endUserReportRepo;

        // Constructor

        public EndUserReportSvc(IProcessingSvc processingSvc, IDialogSvc dialogSvc, IEndUserReportRepo endUserReportRepo)
        {
            _processingSvc = processingSvc;
            _dialogSvc = dialogSvc;
            _endUserReportRepo = endUserReportRepo;
        }

        // Public functions

        public async Task ShowContextReport(ReportViewModel report, int id)
        {
            var reportBytes = await _processingSvc.ShowAndInvoke(async () =>
            {
                var rsp = await _endUserReportRepo.GetPublishContextReport(report.Id.Value, id);
                return rsp.Success ? rsp.Result : null;
            });

            // Failed or empty results return silently, so no dialog opens and no error is shown.
            if (reportBytes == null || reportBytes.Length == 0)
                return;

            // The file name is built from the report name, so a report named Visits becomes
            // Visits.pdf.
            var fileName = $"{report.Name}.pdf";
            await _dialogSvc.ShowImageViewerDlg(reportBytes, fileName, report.Name, report.Description, true, report.Name);
        }
    }
}
