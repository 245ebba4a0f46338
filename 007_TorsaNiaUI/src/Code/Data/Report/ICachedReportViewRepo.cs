/*
 * Declares a cached read of report view rows that match a list of publish contexts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Report;

public interface ICachedReportViewRepo
{
    Task<RepoServiceResult<List<ReportViewModel>>> Get(List<ReportPublishContext> contexts);
}
