
/*
 * Sets the endpoint to "Treatment" and relies on EntityRepoBase for calls.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class TreatmentRepo : EntityRepoBase<TreatmentModel>, ITreatmentRepo
    {
        public TreatmentRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "Treatment";
        }
    }
}
