/*
 * Plan repository that reuses EntityRepoBase's entity calls on the PatientPlan endpoint and adds
 * one GET asking whether a plan id is tied to patient eligibility.
 */
using TorsaNia.Shared.Models.Common;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientPlanRepo : EntityRepoBase<PatientPlanModel>, IPatientPlanRepo
    {
        public PatientPlanRepo(RepoUtil repoUtil) : base(repoUtil) => ServiceEndpoint = "PatientPlan";

        public Task<RepoServiceResult<SingleValueResponse<bool>>> IsAssociatedWithPatientEligibility(int patPlanId) =>
            repoUtil.Get<SingleValueResponse<bool>>($"{ServiceEndpoint}/IsAssociatedWithPatientEligibility/{patPlanId}");
    }
}
