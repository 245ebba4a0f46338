/*
 * Patient sport repository: EntityRepoBase supplies the entity calls on the PatientSport endpoint,
 * and GetSportsForPatient lists SportModel entries for a patient.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientSportRepo : EntityRepoBase<PatientSportModel>, IPatientSportRepo
    {
        public PatientSportRepo(RepoUtil repoUtil) : base(repoUtil) => ServiceEndpoint = "PatientSport";

        public Task<RepoServiceResult<List<SportModel>>> GetSportsForPatient(int patientId, int? currentSportId = null)
        {
            var url = $"{ServiceEndpoint}/sportsForPatient/{patientId}";
            // A null currentSportId leaves the route as sportsForPatient/{patientId}, while id 7
            // appends /7.
            url += currentSportId != null ? $"/{currentSportId}" : "";

            return repoUtil.Get<List<SportModel>>(url);
        }
    }
}
