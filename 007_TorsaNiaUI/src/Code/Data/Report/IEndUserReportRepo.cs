/*
 * Declares end-user report calls. GetParameters returns the prompt models a report takes, and Get
 * accepts a list of those models with the report id and returns the report bytes. A
 * publish-context variant takes a single id instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Report;

public interface IEndUserReportRepo
{
    Task<RepoServiceResult<byte[]>> Get(int reportId, List<ParameterPromptModel> parameters);
    Task<RepoServiceResult<byte[]>> GetPublishContextReport(int reportId, int id);
    Task<RepoServiceResult<List<ParameterPromptModel>>> GetParameters(int reportId);
}
