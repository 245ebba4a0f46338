/*
 * Exposure entity repository whose inherited operations use the Exposure endpoint.
 */
namespace TorsaNia.UI.Code.Data.SportMedicine;

public class ExposureRepo : EntityRepoBase<ExposureModel>, IExposureRepo
{
    public ExposureRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        this.ServiceEndpoint = "Exposure";
    }
}
