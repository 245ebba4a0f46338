/*
 * Reads interface data from the lowercase "interface" endpoint through its own RepoUtil.
 */
using TorsaNia.Shared.Models.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Interfaces
{
    public class InterfaceRepo : RepoBase, IInterfaceRepo
    {
        private readonly RepoUtil repoUtil;

        public InterfaceRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "interface";
        }

        public Task<RepoServiceResult<InterfaceModel>> GetFullModel(int interfaceId)
        {
            var path = $"{ServiceEndpoint}/{interfaceId}";

            return repoUtil.Get<InterfaceModel>(path);
        }

        /// <summary>
        /// For id 12 the path is "interface/12/IsDradara", and the flag comes back wrapped in
        /// SingleValueResponse.
        /// </summary>
        public Task<RepoServiceResult<SingleValueResponse<bool>>> CheckIsDradara(int interfaceId)
        {
            var path = $"{ServiceEndpoint}/{interfaceId}/IsDradara";

            return repoUtil.Get<SingleValueResponse<bool>>(path);
        }

        /// <summary>
        /// Takes no id and returns the list from "interface/LabInterfaces".
        /// </summary>
        public Task<RepoServiceResult<List<InterfaceModel>>> LabInterfaces()
        {
            var path = ServiceEndpoint + "/LabInterfaces";
            return repoUtil.Get<List<InterfaceModel>>(path);
        }
    }
}
