/*
 * Adds two patient-scoped reads to the generic guarantor calls: whether a patient has any
 * guarantor, and the list of that patient's guarantors.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Guarantor;

public class GuarantorRepo : EntityRepoBase<GuarantorModel>, IGuarantorRepo
{
    public GuarantorRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "Guarantor";
    }

    public Task<RepoServiceResult<SingleValueResponse<bool>>> HasAny(int patientId)
    {
        // For example, patient 9 gives the path Guarantor/hasAny/9.
        string url = $"{ServiceEndpoint}/hasAny/{patientId}";

        return repoUtil.Get<SingleValueResponse<bool>>(url);
    }

    public Task<RepoServiceResult<List<GuarantorModel>>> ListForPatient(int patientId)
    {
        string url = $"{ServiceEndpoint}/forPatient/{patientId}";

        return repoUtil.Get<List<GuarantorModel>>(url);
    }
}
