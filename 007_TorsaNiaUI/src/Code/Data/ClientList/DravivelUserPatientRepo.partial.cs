
/*
 * Paged repository for user-patient links that points its base at the "DravivelUserPatient"
 * endpoint.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public class DravivelUserPatientRepo : PagedEntityRepoBase<DravivelUserPatientModel, DravivelUserPatientSearchArgsModel>, IDravivelUserPatientRepo
{
    public DravivelUserPatientRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "DravivelUserPatient";
    }
}
