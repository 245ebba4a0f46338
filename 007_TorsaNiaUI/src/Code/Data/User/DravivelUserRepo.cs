/*
 * Reads a single user by id and asks the server which users can be assigned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserRepo : RepoBase, IDravivelUserRepo
    {
        private readonly RepoUtil repoUtil;


        public DravivelUserRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "DravivelUser";
        }


        public Task<RepoServiceResult<DravivelUserModel>> Get(int dravivelUserId)
        {
            string uri = $"{ServiceEndpoint}/{dravivelUserId}";

            return repoUtil.Get<DravivelUserModel>(uri);
        }

        public Task<RepoServiceResult<List<DravivelUserModel>>> GetAssignableUsers(List<int?> currentlyAssigned)
        {
            string uri = $"{ServiceEndpoint}/AssignableUsers";

            // Uses POST: the list of already assigned ids, nullable entries included, is sent as
            // the JSON body, and a user list comes back.
            return repoUtil.Post<List<DravivelUserModel>, List<int?>>(currentlyAssigned, uri);
        }
    }
}
