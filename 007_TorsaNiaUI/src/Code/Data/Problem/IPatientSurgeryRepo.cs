/*
 * Declares data access for patient surgery entries and adds a call that lists description strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IPatientSurgeryRepo : IEntityRepoBase<PatientSurgeryModel>
{
    Task<RepoServiceResult<List<string>>> GetDescriptions();
}
