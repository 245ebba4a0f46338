/*
 * Implements ILabelFinderViewRepo by requesting the full label list at the bare "LabelFinderView"
 * endpoint, with no extra path segment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Label
{
    public class LabelFinderViewRepo : RepoBase, ILabelFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public LabelFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "LabelFinderView";
        }

        public Task<RepoServiceResult<List<LabelFinderViewModel>>> Get()
        {
            return repoUtil.Get<List<LabelFinderViewModel>>(ServiceEndpoint);
        }
    }
}
