/*
 * Reads the single about model with a GET on the about endpoint through the injected RepoUtil.
 */
namespace TorsaNia.UI.Code.Data.About;

public class AboutRepo : RepoBase, IAboutRepo
{
    private readonly RepoUtil repoUtil;

    public AboutRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "about";
    }

    public async Task<RepoServiceResult<AboutModel>> Get()
    {
        return await repoUtil.Get<AboutModel>(ServiceEndpoint);
    }
}
