/*
 * Sends group-appointment requests to the service by building paths under the "GroupAppt" endpoint
 * and returning the RepoUtil task without awaiting it. Changes such as checking an allowable
 * change, adding or removing a patient, and adding from a sign-up sheet post a model as the body.
 * Lookups put their ids in the path instead. Paged search and other shared members come from
 * PagedEntityRepoBase, typed with GroupApptModel and GroupApptSearchArgsModel.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public class GroupApptRepo :
        PagedEntityRepoBase<GroupApptModel, GroupApptSearchArgsModel>,
        IGroupApptRepo
    {
        public GroupApptRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            // Every method here builds its path from ServiceEndpoint, so the constructor must set
            // it before any request.
            ServiceEndpoint = "GroupAppt";
        }

        public Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(GroupApptModel model)
        {
            var resource = ServiceEndpoint + "/AllowableChange";
            return repoUtil.Post<AllowableChangeResponseModel, GroupApptModel>(model, resource);
        }

        public Task<RepoServiceResult<AddToGroupResultModel>> AddPatient(AddToGroupModel model)
        {
            var resource = ServiceEndpoint + "/AddPatient";
            return repoUtil.Post<AddToGroupResultModel, AddToGroupModel>(model, resource);
        }

        public Task<RepoServiceResult<AddFromSignUpSheetResultModel>> AddFromSignUpSheet(AddFromSignUpSheetModel model)
        {
            var resource = ServiceEndpoint + "/AddFromSignupSheet";
            return repoUtil.Post<AddFromSignUpSheetResultModel, AddFromSignUpSheetModel>(model, resource);
        }

        public Task<RepoServiceResult<RemoveFromGroupResultModel>> RemovePatient(RemoveFromGroupModel model)
        {
            var resource = ServiceEndpoint + "/RemovePatient";
            return repoUtil.Post<RemoveFromGroupResultModel, RemoveFromGroupModel>(model, resource);
        }

        public Task<RepoServiceResult<List<GroupApptModel>>> GetFromSeriesId(int apptSeriesId, int? apptId)
        {
            // A null apptId becomes an empty string in the path, so series 5 with no appointment
            // gives "GroupAppt/ListFromSeries/5/".
            string resource = $"{ServiceEndpoint}/ListFromSeries/{apptSeriesId}/{apptId}";
            return repoUtil.Get<List<GroupApptModel>>(resource);
        }

        public Task<RepoServiceResult<List<GroupAppointmentSeriesModel>>> GetSeriesFromDivisionId(int? divisionId)
        {
            // A null divisionId leaves the last segment empty: "GroupAppt/ListSeries/".
            string resource = $"{ServiceEndpoint}/ListSeries/{divisionId}";
            return repoUtil.Get<List<GroupAppointmentSeriesModel>>(resource);
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> CheckIfFromSeriesInUse(int apptSeriesId)
        {
            // The bool answer comes back wrapped in a SingleValueResponse, not as a bare value.
            string resource = $"{ServiceEndpoint}/IsSeriesInUse/{apptSeriesId}";
            return repoUtil.Get<SingleValueResponse<bool>>(resource);
        }
    }
}
