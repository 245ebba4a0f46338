/*
 * Reads and changes the items linked to a problem on the "ProblemLinkedItemView" endpoint. It
 * derives from RepoBase rather than EntityRepoBase, so it keeps its own RepoUtil for every call.
 */
using System.Collections.Generic;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class ProblemLinkedItemViewRepo : RepoBase, IProblemLinkedItemViewRepo
  {
    private readonly RepoUtil repoUtil;

    public ProblemLinkedItemViewRepo(RepoUtil repoUtil)
    {
      this.repoUtil = repoUtil;
      ServiceEndpoint = "ProblemLinkedItemView";
    }

    public Task<RepoServiceResult<List<ProblemLinkedItemViewModel>>> GetForProblemId(int problemId)
    {
      // The problem id becomes a path segment. For example, 42 gives "ProblemLinkedItemView/42".
      var url = $"{ServiceEndpoint}/{problemId}";
      return repoUtil.Get<List<ProblemLinkedItemViewModel>>(url);
    }

    /// <summary>
    /// Posts the item to "/Edit" and returns the single item the server replies with.
    /// </summary>
    public Task<RepoServiceResult<ProblemLinkedItemViewModel>> Save(ProblemLinkedItemViewModel model)
    {
      var url = ServiceEndpoint + "/Edit";
      return repoUtil.Post<ProblemLinkedItemViewModel, ProblemLinkedItemViewModel>(model, url);
    }
    /// <summary>
    /// Posts the item to "/Remove". The reply is a list of linked items, not just the one removed.
    /// </summary>
    public Task<RepoServiceResult<List<ProblemLinkedItemViewModel>>> Remove(ProblemLinkedItemViewModel model)
    {
      var url = ServiceEndpoint + "/Remove";
      return repoUtil.Post<List<ProblemLinkedItemViewModel>, ProblemLinkedItemViewModel>(model, url);
    }
  }
}
