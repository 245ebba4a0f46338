/*
 * Fetches one string title for a patient; the returned value may be null.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IInfoTitleRepo
{
    Task<RepoServiceResult<SingleValueResponse<string?>>> Get(int patientId);
}
