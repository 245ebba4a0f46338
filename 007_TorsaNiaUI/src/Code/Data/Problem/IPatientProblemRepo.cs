/*
 * Declares data access for patient problems on top of the base entity operations. It adds linking
 * items to a problem, a problem review that returns an updated encounter, and a check on whether a
 * diagnosis code may be added for a patient.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientProblemRepo : IEntityRepoBase<PatientProblemModel>
{
    Task<RepoServiceResult<NoValueResponse>> LinkItems(AddProblemLinkedItemsModel model);
    Task<RepoServiceResult<EncounterModel>> ReviewProblems(ProblemReviewModel model);
    /// <summary>
    /// The boolean answer is wrapped twice, in a single-value response inside the repo result, so
    /// callers must unwrap both layers.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<bool>>> CanAddProblemForDiagCode(int patientId, string code);
}
