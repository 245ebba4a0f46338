
/*
 * Repository that only sets its endpoint to "ImmDiseaseIncidence" and defines no calls beyond
 * those of EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmDiseaseIncidenceRepo : EntityRepoBase<ImmDiseaseIncidenceModel>, IImmDiseaseIncidenceRepo
    {
        public ImmDiseaseIncidenceRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImmDiseaseIncidence";
        }
    }
}
