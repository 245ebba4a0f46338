/*
 * Eligibility repo whose behaviour all comes from EntityRepoBase, aimed at PatientEligibility.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Patient
{

    public class PatientEligibilityRepo : EntityRepoBase<PatientEligibilityModel>, IPatientEligibilityRepo
    {
        public PatientEligibilityRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientEligibility";
        }
    }
}
