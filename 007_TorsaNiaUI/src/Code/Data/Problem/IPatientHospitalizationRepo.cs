/*
 * Extends the hospitalization entity repository with a call that returns description strings.
 */
namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientHospitalizationRepo: IEntityRepoBase<PatientHospitalizationModel>
{
    Task<RepoServiceResult<List<string>>> GetDescriptions();
}
