/*
 * Repository for the out-of-office setting that reads and posts one model at the single
 * SecureMessageUtil/outofoffice path, with no id in it.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class OutOfOfficeRepo : RepoBase, IOutOfOfficeRepo
{
    private readonly RepoUtil repoUtil;

    public OutOfOfficeRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "SecureMessageUtil/outofoffice";
    }

    public Task<RepoServiceResult<OutOfOfficeModel>> Get()
    {
        return repoUtil.Get<OutOfOfficeModel>(ServiceEndpoint);
    }

    public Task<RepoServiceResult<OutOfOfficeModel>> Post(OutOfOfficeModel model)
    {
        return repoUtil.Post<OutOfOfficeModel>(model, ServiceEndpoint);
    }
}
