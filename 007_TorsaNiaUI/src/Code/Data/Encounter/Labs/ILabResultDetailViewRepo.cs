/*
 * Returns the lab result detail rows for one patient id as a list.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ILabResultDetailViewRepo
{
    Task<RepoServiceResult<List<LabResultDetailViewModel>>> Get(int patientId);
}
