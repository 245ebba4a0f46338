/*
 * Repository for appointment types and their per-division settings under "AppointmentType".
 * Lookups build their paths from ids, and type searches pass a search-args object. Division links
 * are saved with Post or Put, chosen by IsNew, and deleted by id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;
public class AppointmentTypeRepo : RepoBase, IAppointmentTypeRepo
{
    private readonly RepoUtil repoUtil;
    public AppointmentTypeRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "AppointmentType";
    }

    public Task<RepoServiceResult<AppointmentTypeModel>> Get(int id)
    {
        var endpoint = $"{ServiceEndpoint}/{id}";
        return repoUtil.Get<AppointmentTypeModel>(endpoint);
    }

    public Task<RepoServiceResult<List<AppointmentTypeModel>>> GetAppointmentTypes(AppointmentTypeSearchArgsModel args)
    {
        var endpoint = $"{ServiceEndpoint}";
        return repoUtil.Get<List<AppointmentTypeModel>, AppointmentTypeSearchArgsModel>(endpoint, args);
    }

    public Task<RepoServiceResult<AppointmentTypeModel>> GetApptTypeByDivisionAndReason(int divisionId, int reasonId)
    {
        // For example, division 3 and reason 12 give "AppointmentType/3/12".
        var endpoint = $"{ServiceEndpoint}/{divisionId}/{reasonId}";
        return repoUtil.Get<AppointmentTypeModel>(endpoint);
    }

    public Task<RepoServiceResult<SingleValueResponse<int?>>> GetUserApptLength(int primaryProviderId, int divisionId, int appointmentTypeId)
    {
        var endpoint = $"{ServiceEndpoint}/{primaryProviderId}/{divisionId}/{appointmentTypeId}/apptlength";
        // The wrapped int? lets the service answer with no length, so callers have to handle a
        // null Value.
        return repoUtil.Get<SingleValueResponse<int?>>(endpoint);
    }

    public Task<RepoServiceResult<List<ApptTypeDivisionModel>>> GetAppointmentTypeDivisions(int? apptTypeId)
    {
        // A null apptTypeId interpolates as empty, giving "AppointmentType/ApptTypeDivisions/".
        var endpoint = $"{ServiceEndpoint}/ApptTypeDivisions/{apptTypeId}";
        return repoUtil.Get<List<ApptTypeDivisionModel>>(endpoint);
    }

    public Task<RepoServiceResult<ApptTypeDivisionModel>> SaveApptTypeDivision(ApptTypeDivisionModel apptType)
    {

        var endpoint = $"{ServiceEndpoint}/ApptTypeDivision";
        // New records go by Post and existing ones by Put, both to the same "ApptTypeDivision"
        // path; an id appears only in the delete path.
        if (!apptType.IsNew)
        {
            return repoUtil.Put<ApptTypeDivisionModel, ApptTypeDivisionModel>(apptType, endpoint);
        }
        else
        {
            return repoUtil.Post<ApptTypeDivisionModel, ApptTypeDivisionModel>(apptType, endpoint);
        }
    }

    public Task<RepoServiceResult<NoValueResponse>> DeleteApptTypeDivision(int apptTypeDivId)
    {
        var endpoint = $"{ServiceEndpoint}/ApptTypeDivision/{apptTypeDivId}";
        return repoUtil.Delete<NoValueResponse>(endpoint);
    }
}
