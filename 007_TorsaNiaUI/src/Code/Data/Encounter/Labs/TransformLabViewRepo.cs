
/*
 * Fetches the transform lab view for a lab from the "transformlabview" route, and can mute
 * not-found errors.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class TransformLabViewRepo : RepoBase, ITransformLabViewRepo
{
    private readonly RepoUtil repoUtil;
    public TransformLabViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "transformlabview";
    }

    public Task<RepoServiceResult<TransformLabViewModel>> Get(int labId, bool suppressNotFoundMessage)
    {
        var serviceEndpoint = $"{ServiceEndpoint}/{labId}";
        // New options are built for each call, so suppressing not-found errors affects only this
        // request.
        var options = new RepoOptions();
        options.ErrorHandlerOptions.SuppressNotFoundErrors = suppressNotFoundMessage;
        return repoUtil.Get<TransformLabViewModel>(serviceEndpoint, options);
    }
}
