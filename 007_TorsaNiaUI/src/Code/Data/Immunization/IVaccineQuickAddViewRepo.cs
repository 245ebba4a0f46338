/*
 * Lists vaccine quick-add view rows for one patient id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Immunization;

public interface IVaccineQuickAddViewRepo
{
    Task<RepoServiceResult<List<VaccineQuickAddViewModel>>> List(int patientId);
}
