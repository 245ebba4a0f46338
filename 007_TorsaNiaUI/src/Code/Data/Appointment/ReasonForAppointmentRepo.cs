/*
 * Reaches reasons for appointment under the "ReasonForAppointment" endpoint. Text search goes
 * through an escaped path segment, and scheduling options are fetched by reason id. Options are
 * saved or deleted by sending the options model with PUT to the "schedulingOptionApptType" route.
 * Like PatientSeriesRepo, it derives from RepoBase and keeps the RepoUtil it is given.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class ReasonForAppointmentRepo : RepoBase, IReasonForAppointmentRepo
    {
        protected readonly RepoUtil repoUtil;

        public ReasonForAppointmentRepo(RepoUtil repoUtil)
        {
            ServiceEndpoint = "ReasonForAppointment";
            this.repoUtil = repoUtil;
        }

        /// <summary>
        /// A null searchText is treated as an empty string before escaping.
        /// </summary>
        public Task<RepoServiceResult<List<ReasonForAppointmentModel>>> Search(string searchText)
        {
            // searchText is escaped for the path, so characters such as "/" or "?" stay part of it;
            // an empty string leaves a trailing "/".
            string resource = ServiceEndpoint + "/Search/" + Uri.EscapeDataString(searchText ?? string.Empty);
            return repoUtil.Get<List<ReasonForAppointmentModel>>(resource);
        }

        public Task<RepoServiceResult<List<ReasonForApptTypeSchedOptionsModel>>> GetOptionsForReasonForAppt(int? reasonforApptId)
        {
            // A null reason id leaves the last segment empty:
            // "ReasonForAppointment/SchedOptions/".
            string resource = $"{ServiceEndpoint}/SchedOptions/{reasonforApptId}";
            return repoUtil.Get<List<ReasonForApptTypeSchedOptionsModel>>(resource);
        }

        public Task<RepoServiceResult<ReasonForApptTypeSchedOptionsModel>> SaveSchedulingOption(ReasonForApptTypeSchedOptionsModel model)
        {
            string resource = ServiceEndpoint + "/schedulingOptionApptType";
            // Returns the options model as the service saved it.
            return repoUtil.Put<ReasonForApptTypeSchedOptionsModel, ReasonForApptTypeSchedOptionsModel>(model, resource);
        }

        public Task<RepoServiceResult<NoValueResponse>> DeleteSchedulingOption(ReasonForApptTypeSchedOptionsModel model)
        {
            string resource = ServiceEndpoint + "/schedulingOptionApptType";
            // Sends the whole options model to name what to delete and expects no value back.
            return repoUtil.Put<NoValueResponse, ReasonForApptTypeSchedOptionsModel>(model, resource);
        }

    }
}
