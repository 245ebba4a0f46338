/*
 * Paged repository for schedules on the Schedule endpoint. Get sends the search args and the
 * optional repo options with the GET request and returns the matching schedules.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Scheduling
{
    public class ScheduleRepo : PagedEntityRepoBase<ScheduleModel, ScheduleSearchArgsModel>, IScheduleRepo
    {
        public ScheduleRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "Schedule";
        }

        public Task<RepoServiceResult<List<ScheduleModel>>> Get(ScheduleSearchArgsModel searchArgs, RepoOptions? options)
        {
            return repoUtil.Get<List<ScheduleModel>, ScheduleSearchArgsModel>(this.ServiceEndpoint, searchArgs, options);
        }
    }
}
