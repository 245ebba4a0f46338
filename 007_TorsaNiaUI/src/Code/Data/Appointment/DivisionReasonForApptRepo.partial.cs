/*
 * Repository for per-division reason-for-appointment settings under "DivisionReasonForAppt". It
 * lists a reason's division records and saves the appointment-slip and self-check-in options, both
 * through Put.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class DivisionReasonForApptRepo : RepoBase, IDivisionReasonForApptRepo
{
    /// <summary>
    /// Protected rather than private, so subclasses can reuse the same repoUtil.
    /// </summary>
    protected readonly RepoUtil repoUtil;
    public DivisionReasonForApptRepo(RepoUtil repoUtil)
    {
        ServiceEndpoint = "DivisionReasonForAppt";
        this.repoUtil = repoUtil;
    }

    public Task<RepoServiceResult<List<DivisionReasonForApptModel>>> GetDivReasonForAppt(int? reasonforApptId)
    {
        // A null reasonforApptId leaves an empty last segment:
        // "DivisionReasonForAppt/DivReasons/".
        var endpoint = $"{ServiceEndpoint}/DivReasons/{reasonforApptId}";
        return repoUtil.Get<List<DivisionReasonForApptModel>>(endpoint);
    }

    public Task<RepoServiceResult<ReasonForApptTypeSchedOptionsModel>> SaveSchedulingOption(ReasonForApptTypeSchedOptionsModel model)
    {
        var endpoint = $"{ServiceEndpoint}/SetShowOnAppointmentSlip";
        return repoUtil.Put<ReasonForApptTypeSchedOptionsModel, ReasonForApptTypeSchedOptionsModel>(model, endpoint);
    }

    public Task<RepoServiceResult<DivisionReasonForApptModel>> SaveSelfCheckIn(DivisionReasonForApptModel model)
    {
        var endpoint = $"{ServiceEndpoint}/SetSelfCheckIn";
        // Unlike SaveSchedulingOption, this uses the single-type-argument Put overload.
        return repoUtil.Put<DivisionReasonForApptModel>(model, endpoint);
    }
}
