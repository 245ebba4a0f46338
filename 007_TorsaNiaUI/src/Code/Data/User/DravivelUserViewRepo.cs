/*
 * Searches user views by sending the search arguments' properties as a query string on the
 * DravivelUserView endpoint.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserViewRepo : RepoBase, IDravivelUserViewRepo
    {
        private readonly RepoUtil repoUtil;


        public DravivelUserViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "DravivelUserView";
        }


        public Task<RepoServiceResult<List<DravivelUserViewModel>>> Search(DravivelUserViewSearchArgsModel args)
        {
            return repoUtil.Get<List<DravivelUserViewModel>, DravivelUserViewSearchArgsModel>(ServiceEndpoint, args);
        }
    }
}
