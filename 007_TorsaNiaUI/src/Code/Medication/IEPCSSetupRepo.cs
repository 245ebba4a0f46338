/*
 * Declares the setup calls for EPCS confirmation: listing the confirmer users, starting a
 * confirmation that returns a single string value, and completing it with a model that returns a
 * status.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.User;

namespace TorsaNia.UI.Code.Medication;

public interface IEPCSSetupRepo
{
    Task<RepoServiceResult<List<DravivelUserModel>>> GetConfirmers();
    /// <summary>
    /// The started confirmation yields only a string wrapped in a single-value response.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<string>>> StartConfirm(
        StartEPCSAuthConfirmModel model);
    Task<RepoServiceResult<CompleteEPCSAuthConfirmStatusModel>> CompleteConfirm(
        CompleteEPCSAuthConfirmModel model);
}
