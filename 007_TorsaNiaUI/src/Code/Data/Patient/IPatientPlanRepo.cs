/*
 * Adds to patient plan storage a yes-or-no check of whether a plan is tied to patient eligibility.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientPlanRepo : IEntityRepoBase<PatientPlanModel>
{
    Task<RepoServiceResult<SingleValueResponse<bool>>> IsAssociatedWithPatientEligibility(int patPlanId);
}
