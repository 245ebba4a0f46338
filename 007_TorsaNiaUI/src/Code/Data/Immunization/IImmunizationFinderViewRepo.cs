/*
 * Lists immunization finder rows for one patient id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Immunization;

public interface IImmunizationFinderViewRepo
{
    Task<RepoServiceResult<List<ImmunizationFinderViewModel>>> List(int patientId);
}
