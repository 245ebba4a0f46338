/*
 * Adds to the entity base a yes or no HasAny check and a full guarantor list, both by patient id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Guarantor;

public interface IGuarantorRepo : IEntityRepoBase<GuarantorModel>
{
    Task<RepoServiceResult<SingleValueResponse<bool>>> HasAny(int patientId);
    Task<RepoServiceResult<List<GuarantorModel>>> ListForPatient(int patientId);
}
