/*
 * Searches plan finder view rows with an argument model.
 */
namespace TorsaNia.UI.Code.Data.Plan;

public interface IPlanFinderViewRepo
{
    Task<RepoServiceResult<List<PlanFinderViewModel>>> Get(PlanFinderSearchArgsModel argsModel);
}
