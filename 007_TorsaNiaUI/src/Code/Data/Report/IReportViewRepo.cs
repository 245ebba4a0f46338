/*
 * Declares reads of report view rows, either all of them or only those that match the given
 * publish contexts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Report;

public interface IReportViewRepo
{
    Task<RepoServiceResult<List<ReportViewModel>>> Get();
    Task<RepoServiceResult<List<ReportViewModel>>> Get(List<ReportPublishContext> contexts);
}
