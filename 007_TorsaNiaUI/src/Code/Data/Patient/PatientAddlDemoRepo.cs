/*
 * Reads and saves a patient's additional demographics through the PatientAddlDemo service. Get
 * issues a GET with the patient id in the path, and Save sends the whole model back with PUT to
 * the bare endpoint.
 */
using TorsaNia.UI.Code.Util;
using System.Net.Http;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientAddlDemoRepo : RepoBase, IPatientAddlDemoRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientAddlDemoRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientAddlDemo";
        }

        public Task<RepoServiceResult<PatientAddlDemoModel>> Get(int? patientId)
        {
            // A null id yields PatientAddlDemo/ with nothing after the slash.
            var url = $"{ServiceEndpoint}/{patientId}";
            return repoUtil.Get<PatientAddlDemoModel>(url);
        }

        public Task<RepoServiceResult<PatientAddlDemoModel>> Save(PatientAddlDemoModel model)
        {
            return repoUtil.Put<PatientAddlDemoModel, PatientAddlDemoModel>(model, ServiceEndpoint);
        }        
    }
}
