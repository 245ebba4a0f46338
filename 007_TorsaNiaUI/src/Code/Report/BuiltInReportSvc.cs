/*
 * Fetches report bytes through a repository call chosen by the caller while the processing
 * indicator shows, then opens them in the image viewer dialog. A failed response, a null result or
 * an empty array ends the call without opening a dialog and without an error message. fileName
 * defaults to temp.pdf.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Code.Report
{
    public class BuiltInReportSvc : IBuiltInReportSvc
    {
        private IProcessingSvc _processingSvc;
        private IDialogSvc _dialogSvc;
        private IBuiltInReportRepo _builtInReportRepo;

        // Constructor

        public BuiltInReportSvc(IProcessingSvc processingSvc, IDialogSvc dialogSvc, IBuiltInReportRepo builtInReportRepo)
        {
            _processingSvc = processingSvc;
            _dialogSvc = dialogSvc;
            _builtInReportRepo = builtInReportRepo;
        }

        // Public functions

        public async Task ShowReport(Func<IBuiltInReportRepo, Task<RepoServiceResult<byte[]>>> repoActionToInvoke, string fileName = "temp.pdf", string title = null, string description = null)
        {
            // The delegate receives this service's repository, so callers choose the report method
            // without holding the repository themselves; a failed response is turned into null
            // here.
            var reportBytes = await _processingSvc.ShowAndInvoke(async () =>
            {
                var rsp = await repoActionToInvoke.Invoke(_builtInReportRepo);
                return rsp.Success ? rsp.Result : null;
            });

            if (reportBytes == null || reportBytes.Length == 0)
                return;

            await _dialogSvc.ShowImageViewerDlg(reportBytes, fileName, title, description, true, title);
        }
    }
}
