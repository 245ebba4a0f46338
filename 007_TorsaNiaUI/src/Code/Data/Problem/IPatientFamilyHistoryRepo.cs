/*
 * Extends the family history entity repository with a call that returns description strings.
 */
namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientFamilyHistoryRepo : IEntityRepoBase<PatientFamilyHistoryModel>
{
    Task<RepoServiceResult<List<string>>> GetDescriptions();
}
