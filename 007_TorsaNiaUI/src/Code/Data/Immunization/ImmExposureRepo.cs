
/*
 * Repository that only sets its endpoint to "ImmExposure" and relies on EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmExposureRepo : EntityRepoBase<ImmExposureModel>, IImmExposureRepo
    {
        public ImmExposureRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImmExposure";
        }
    }
}
