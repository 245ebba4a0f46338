/*
 * Returns the label finder rows with no arguments, the same shape as ILabelFinderViewRepo.
 */
namespace TorsaNia.UI.Code.Data.Label;

public interface ICachedLabelFinderViewRepo
{
    Task<RepoServiceResult<List<LabelFinderViewModel>>> Get();
}
