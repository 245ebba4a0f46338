
/*
 * Sets the endpoint to "MtbRif" and relies on EntityRepoBase for its calls.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class MtbRifRepo : EntityRepoBase<MtbRifModel>, IMtbRifRepo
    {
        public MtbRifRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "MtbRif";
        }
    }
}
