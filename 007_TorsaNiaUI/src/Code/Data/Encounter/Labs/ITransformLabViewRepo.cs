/*
 * Fetches one transform lab view by lab id, with a suppressNotFoundMessage flag.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ITransformLabViewRepo
{
    Task<RepoServiceResult<TransformLabViewModel>> Get(int labId, bool suppressNotFoundMessage);
}
