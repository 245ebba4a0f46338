/*
 * Asks the Time endpoint for the server's current time, returned as a single DateTime value.
 */
using System;
using System.Threading.Tasks;

using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data
{
    public class TimeRepo : RepoBase, ITimeRepo
    {
        private readonly RepoUtil repoUtil;


        public TimeRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "Time";
        }


        public Task<RepoServiceResult<SingleValueResponse<DateTime>>> GetServerTime(RepoOptions options = null)
        {
            // A null endpoint falls back to an empty relative path, that is, the API base address
            // itself.
            string uri = (ServiceEndpoint ?? "");

            return repoUtil.Get<SingleValueResponse<DateTime>>(uri, options);
        }
    }
}
