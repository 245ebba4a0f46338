/*
 * Reads, adds and removes user group members through the DravivelUserGroupMember endpoint. Each
 * call deserialises the response as a list of member models.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserGroupMemberRepo : RepoBase, IDravivelUserGroupMemberRepo
    {
        private readonly RepoUtil repoUtil;


        public DravivelUserGroupMemberRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "DravivelUserGroupMember";
        }


        public Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> GetForGroup(int groupId)
        {
            // For example, group 12 is read from DravivelUserGroupMember/forgroup/12.
            string uri = $"{ServiceEndpoint}/forgroup/{groupId}";

            return repoUtil.Get<List<DravivelUserGroupMemberModel>>(uri);
        }

        public Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> Add(AddUserGroupMembersModel model)
        {
            string uri = (ServiceEndpoint ?? "");

            // The add model is POSTed as JSON to the endpoint root.
            return repoUtil.Post<List<DravivelUserGroupMemberModel>, AddUserGroupMembersModel>(model, uri);
        }

        public Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> Delete(int id)
        {
            string uri = $"{ServiceEndpoint}/{id}";

            // A DELETE with no body; the response is still read as a member list.
            return repoUtil.Delete<List<DravivelUserGroupMemberModel>>(uri);
        }
    }
}
