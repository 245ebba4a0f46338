/*
 * Sends patient-appointment actions to the service under the "PatientAppt" endpoint. Most calls
 * are PUTs with the appointment id in the path. Each status step has its own sub-route: no-show,
 * check-in, undo, check-out, and the exam and triage times. Check-in and the settime routes also
 * send the id as the body. Series lookup, the allowable-change check and tag or location changes
 * complete the set, and paged search comes from PagedEntityRepoBase.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class PatientApptRepo :
        PagedEntityRepoBase<PatientApptModel, PatientApptSearchArgsModel>,
        IPatientApptRepo
    {
        public PatientApptRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientAppt";
        }

        public Task<RepoServiceResult<NoValueResponse>> ToggleNoShow(int patientApptId, bool noShow)
        {
            // A bool prints as "True" or "False", so id 12 with noShow true gives
            // "PatientAppt/12/noshow/True".
            string resource = $"{ServiceEndpoint}/{patientApptId}/noshow/{noShow}";
            return repoUtil.Put<NoValueResponse>(resource);
        }

        public Task<RepoServiceResult<CheckInResultModel>> CheckIn(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/checkin";
            // Check-in is the only status step here that returns a result model; undo and
            // check-out return no value.
            return repoUtil.Put<CheckInResultModel, int>(patientApptId, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> UndoCheckIn(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/undocheckin";
            return repoUtil.Put<NoValueResponse>(resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> CheckOut(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/checkout";
            return repoUtil.Put<NoValueResponse>(resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> ExamIn(int patientApptId)
        {
            // The four settime routes share this shape and differ only in the last segment
            // (examin, examout, triagein, triageout).
            string resource = $"{ServiceEndpoint}/{patientApptId}/settime/examin";
            return repoUtil.Put<NoValueResponse, int>(patientApptId, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> ExamOut(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/settime/examout";
            return repoUtil.Put<NoValueResponse, int>(patientApptId, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> TriageIn(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/settime/triagein";
            return repoUtil.Put<NoValueResponse, int>(patientApptId, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> TriageOut(int patientApptId)
        {
            string resource = $"{ServiceEndpoint}/{patientApptId}/settime/triageout";
            return repoUtil.Put<NoValueResponse, int>(patientApptId, resource);
        }

        public Task<RepoServiceResult<PatAppointmentSeriesModel>> Series(int patientApptId)
        {
            var resource = $"{ServiceEndpoint}/{patientApptId}/series";
            // Gets the series that the given appointment belongs to.
            return repoUtil.Get<PatAppointmentSeriesModel>(resource);
        }

        public Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(PatientApptModel model)
        {
            var resource = ServiceEndpoint + "/AllowableChange";
            // Posts the whole appointment so the service can judge the change; nothing is saved
            // here.
            return repoUtil.Post<AllowableChangeResponseModel, PatientApptModel>(model, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> ChangeApptTagAndLocation(ApplyTagModel model)
            => repoUtil.Put<NoValueResponse, ApplyTagModel>(model, ServiceEndpoint + "/ApplyTag");

        public Task<RepoServiceResult<NoValueResponse>> ChangeLocation(int apptId, int? locationId)
            => repoUtil.Put<NoValueResponse>($"{ServiceEndpoint}/{apptId}/location/{locationId}");
    }
}
