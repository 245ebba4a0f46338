/*
 * Returns the label finder rows; the call takes no arguments.
 */
namespace TorsaNia.UI.Code.Data.Label;

public interface ILabelFinderViewRepo
{
    Task<RepoServiceResult<List<LabelFinderViewModel>>> Get();
}
