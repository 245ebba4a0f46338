/*
 * Declares data access for patient obgyn history entries and adds a call that lists description
 * strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientObgynHistoryRepo : IEntityRepoBase<PatientObgynHistoryModel>
{
    Task<RepoServiceResult<List<string>>> GetDescriptions();
}
