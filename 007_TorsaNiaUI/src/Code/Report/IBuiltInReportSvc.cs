/*
 * Declares a call that shows a built-in report produced from a repository.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Report;

namespace TorsaNia.UI.Code.Report
{
    public interface IBuiltInReportSvc
    {
        /// <summary>
        /// The caller passes the repository call, which returns a RepoServiceResult holding the
        /// report's bytes. The file name defaults to temp.pdf.
        /// </summary>
        public Task ShowReport(Func<IBuiltInReportRepo, Task<RepoServiceResult<byte[]>>> repoActionToInvoke,
                               string fileName = "temp.pdf",
                               string? title = null,
                               string? description = null);
    }
}
