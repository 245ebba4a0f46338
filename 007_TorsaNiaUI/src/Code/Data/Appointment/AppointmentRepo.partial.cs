/*
 * Repository for single appointments under "Appointment". It loads an appointment, its view info,
 * scheduling hint, reasons and recurrence. It also sends cancel, undo-cancel, undo-bump,
 * recurrence-change and delete requests. Each method builds a path from ServiceEndpoint and hands
 * it to repoUtil. The two bool checks unwrap the response themselves instead of returning it.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class AppointmentRepo : RepoBase, IAppointmentRepo
    {
        private readonly RepoUtil repoUtil;
        public AppointmentRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "Appointment";
        }

        public Task<RepoServiceResult<AppointmentModel>> Get(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}";
            return repoUtil.Get<AppointmentModel>(endpoint);
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> GetAppointmentInfo(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}/viewinfo";
            return repoUtil.Get<SingleValueResponse<string>>(endpoint);
        }

        public Task<RepoServiceResult<List<ReasonForAppointmentModel>>> GetAppointmentReasonsByDivAccessId(int? divAccessId)
        {
            var endpoint = $"{ServiceEndpoint}/reasons";
            // With divAccessId null the path stays "Appointment/reasons"; with 7 it becomes
            // "Appointment/reasons/7".
            if (divAccessId.HasValue)
            {
                endpoint += $"/{divAccessId}";
            }
            return repoUtil.Get<List<ReasonForAppointmentModel>>(endpoint);
        }

        public Task<RepoServiceResult<ApptCancelResultModel>> Cancel(ApptCancelModel model)
        {
            var endpoint = $"{ServiceEndpoint}/cancel";
            return repoUtil.Put<ApptCancelResultModel, ApptCancelModel>(model, endpoint);
        }

        /// <summary>
        /// The admin overload targets "Appointment/admin/cancel" but returns the same
        /// ApptCancelResultModel type as the regular cancel.
        /// </summary>
        public Task<RepoServiceResult<ApptCancelResultModel>> Cancel(AdminApptCancelModel model)
        {
            var endpoint = $"{ServiceEndpoint}/admin/cancel";
            return repoUtil.Put<ApptCancelResultModel, AdminApptCancelModel>(model, endpoint);
        }

        public Task<RepoServiceResult<ApptUndoCancelResultModel>> UndoCancel(ApptUndoCancelModel model)
        {
            var endpoint = $"{ServiceEndpoint}/undocancel";
            return repoUtil.Put<ApptUndoCancelResultModel, ApptUndoCancelModel>(model, endpoint);
        }

        public Task<RepoServiceResult<ApptUndoBumpResultModel>> UndoBump(ApptUndoBumpModel model)
        {
            var endpoint = $"{ServiceEndpoint}/undobump";
            return repoUtil.Put<ApptUndoBumpResultModel, ApptUndoBumpModel>(model, endpoint);
        }

        public Task<RepoServiceResult<ApptDeleteResultModelBase>> Delete(ApptDeleteModelBase model)
        {
            // No appointment id is added to the path; the model is passed to repoUtil.Delete
            // together with the bare endpoint.
            var endpoint = $"{ServiceEndpoint}";
            return repoUtil.Delete<ApptDeleteResultModelBase, ApptDeleteModelBase>(endpoint, model);
        }

        /// <summary>
        /// Reads Result.Value only after a successful call with a body; otherwise returns false.
        /// </summary>
        public async Task<bool> HasRecurrencePatternStorage(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}/HasRecurrencePatternStorage";
            var response = await repoUtil.Get<SingleValueResponse<bool>>(endpoint);
            return response.Success && response.Result != null && response.Result.Value;
        }

        public async Task<bool> CanChangeRecurrence(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}/canchangerecurrence";
            var response = await repoUtil.Get<SingleValueResponse<bool>>(endpoint);

            // The answer is the Success flag alone, so any unsuccessful response reads as false.
            return response.Success;
        }

        public Task<RepoServiceResult<RecurrencePatternModel>> GetRecurrence(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}/recurrence";
            return repoUtil.Get<RecurrencePatternModel>(endpoint);
        }

        public Task<RepoServiceResult<ApptChangeRecurrenceResultModel>> ChangeRecurrence(ApptChangeRecurrenceModel model)
        {
            // Unlike GetRecurrence, the change request carries no appointment id in its path; only
            // the model goes with it.
            var endpoint = $"{ServiceEndpoint}/changeRecurrence";
            return repoUtil.Put<ApptChangeRecurrenceResultModel, ApptChangeRecurrenceModel>(model, endpoint);
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> GetSchedulingHint(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}/SchedulingHint";
            return repoUtil.Get<SingleValueResponse<string>>(endpoint);
        }
    }
}
