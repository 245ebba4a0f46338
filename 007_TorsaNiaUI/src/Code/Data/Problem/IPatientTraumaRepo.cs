/*
 * Declares data access for patient trauma entries and adds a call that lists description strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientTraumaRepo : IEntityRepoBase<PatientTraumaModel>
{
    Task<RepoServiceResult<List<string>>> GetDescriptions();
}
