/*
 * Works with a patient's membership in a group appointment series under the "PatientSeries"
 * endpoint. Unlike the paged repositories, it derives from RepoBase and keeps its own RepoUtil
 * from the constructor. It can list the patients of a series, add one by ids, save a changed
 * model, and delete by series and patient-series ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class PatientSeriesRepo : RepoBase, IPatientSeriesRepo
    {
        protected readonly RepoUtil repoUtil;

        public PatientSeriesRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientSeries";
        }

        public Task<RepoServiceResult<List<PatientSeriesModel>>> GetForGroupApptSeries(int groupApptSeriesId)
        {
            // Lists by group series id, for example "PatientSeries/list/3".
            string resource = $"{ServiceEndpoint}/list/{groupApptSeriesId}";
            return repoUtil.Get<List<PatientSeriesModel>>(resource);
        }

        public Task<RepoServiceResult<PatientSeriesModel>> Add(int groupApptSeriesId, int patientId)
        {
            string resource = $"{ServiceEndpoint}/{groupApptSeriesId}/{patientId}";
            // Sends no body, because both ids are in the path, and returns the new patient series
            // model.
            return repoUtil.Post<PatientSeriesModel>(resource);
        }

        public Task<RepoServiceResult<PatientSeriesModel>> Save(PatientSeriesModel model)
        {
            // If ServiceEndpoint is null, the PUT goes to an empty path instead of failing while
            // the path is built.
            var resource = ServiceEndpoint ?? "";
            return repoUtil.Put<PatientSeriesModel, PatientSeriesModel>(model, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> Delete(int groupApptSeriesId, int patSeriesId)
        {
            // The delete path needs the group series id as well as the patient-series id.
            string resource = $"{ServiceEndpoint}/{groupApptSeriesId}/{patSeriesId}";
            return repoUtil.Delete<NoValueResponse>(resource);
        }
    }
}
