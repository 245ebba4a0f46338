/*
 * Runs end-user reports by id on the Report endpoint and returns the output as bytes. It also
 * fetches the parameter prompts a report needs, which the caller fills in and passes back to Get.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Report
{
    public class EndUserReportRepo : RepoBase, IEndUserReportRepo
    {
        private readonly RepoUtil RepoUtil;

        public EndUserReportRepo(RepoUtil repoUtil)
		{
			this.RepoUtil = repoUtil;
			ServiceEndpoint = "Report";
		}

		public Task<RepoServiceResult<byte[]>> Get(int reportId, List<ParameterPromptModel>? parameters)
		{
			string url = $"{ServiceEndpoint}/{reportId}";

			if(parameters != null && parameters.Any())
			{
                // Parameters become query keys numbered from 1 in list order, each with its
                // ResolvedValue as text. For two parameters the keys are "1" and "2", and a null
                // value stays null.
                int i = 0;
                var qsArgs = parameters.ToDictionary(_ => (++i).ToString(), 
					v => v.ResolvedValue?.ToString());

                url = QueryStringHelper.ToQueryString(url, qsArgs);
            }


            return RepoUtil.GetByteArray(url);
		}

		public Task<RepoServiceResult<byte[]>> GetPublishContextReport(int reportId, int id)
		{
			// The publish-context id goes in as parameter 1, the same first key that Get uses.
			string url = $"{ServiceEndpoint}/{reportId}?1={id}";
			return RepoUtil.GetByteArray(url);
        }

        public Task<RepoServiceResult<List<ParameterPromptModel>>> GetParameters(int reportId)
		{
			return RepoUtil.Get<List<ParameterPromptModel>>($"{ServiceEndpoint}/{reportId}/parameters");
		}
	}
}
