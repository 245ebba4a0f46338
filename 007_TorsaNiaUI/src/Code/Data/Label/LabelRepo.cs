/*
 * Fetches a rendered label as raw bytes through GetByteArray. For label 2 and entity 15 the path
 * is "Label/2/15".
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Label
{
    public class LabelRepo : RepoBase, ILabelRepo
    {
        private readonly RepoUtil repoUtil;

        public LabelRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "Label";
        }

        public Task<RepoServiceResult<byte[]>> GetLabel(int labelId, int entityId)
        {
            var path = $"{ServiceEndpoint}/{labelId}/{entityId}";

            return repoUtil.GetByteArray(path);
        }
    }
}
