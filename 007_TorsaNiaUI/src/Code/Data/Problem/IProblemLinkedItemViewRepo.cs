/*
 * Declares reads and writes for the items linked to a problem: listing them by problem id, saving
 * one, and removing one. Remove returns a list rather than a single item.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IProblemLinkedItemViewRepo
{
    Task<RepoServiceResult<List<ProblemLinkedItemViewModel>>> GetForProblemId(int problemId);
    Task<RepoServiceResult<ProblemLinkedItemViewModel>> Save(ProblemLinkedItemViewModel model);
    Task<RepoServiceResult<List<ProblemLinkedItemViewModel>>> Remove(ProblemLinkedItemViewModel model);
}
