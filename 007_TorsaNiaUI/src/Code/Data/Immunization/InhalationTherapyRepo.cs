
/*
 * Repository that only sets its endpoint to "InhalationTherapy" and relies on EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class InhalationTherapyRepo : EntityRepoBase<InhalationTherapyModel>, IInhalationTherapyRepo
    {
        public InhalationTherapyRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "InhalationTherapy";
        }
    }
}
