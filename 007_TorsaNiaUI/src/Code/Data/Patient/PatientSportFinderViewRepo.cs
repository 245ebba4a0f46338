/*
 * Fetches a list of sport finder view rows for one patient by calling
 * patientSportfinderview/patient/{patientId} through its own RepoUtil.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientSportFinderViewRepo : RepoBase, IPatientSportFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientSportFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "patientSportfinderview";
        }

        public Task<RepoServiceResult<List<PatientSportFinderViewModel>>> GetForPatient(int patientId) =>
            repoUtil.Get<List<PatientSportFinderViewModel>>($"{ServiceEndpoint}/patient/{patientId}");
    }
}
