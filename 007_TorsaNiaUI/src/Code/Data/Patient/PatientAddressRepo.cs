/*
 * All behaviour is inherited from PagedEntityRepoBase, typed with address models and search args
 * and aimed at PatientAddress.
 */
namespace TorsaNia.UI.Code.Data.Patient
{

    public class PatientAddressRepo : PagedEntityRepoBase<PatientAddressModel, PatientAddressSearchArgsModel>,
        IPatientAddressRepo
    {
        public PatientAddressRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientAddress";
        }
    }
}
