using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Medication;

/// <summary>
/// Client calls for controlled-substance prescribing approval, all rooted at the "EPCSSetup"
/// service endpoint.
/// </summary>
public class EPCSSetupRepo : RepoBase, IEPCSSetupRepo
{
    private readonly RepoUtil repoUtil;

    /// <summary>
    /// Construct an EPCSSetupRepo...
    /// </summary>
    /// <param name="repoUtil">Utilities to perform CRUD operations...</param>
    public EPCSSetupRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        // Every path below is built from this value, so renaming it moves all three calls
        // together.
        ServiceEndpoint = "EPCSSetup";
    }

    /// <summary>
    /// Get a list of confirming users.
    /// </summary>
    public Task<RepoServiceResult<List<DravivelUserModel>>> GetConfirmers()
    {
        var path = $"{ServiceEndpoint}/Confirmers";
        return repoUtil.Get<List<DravivelUserModel>>(path);
    }

    /// <summary>
    /// Start the confirm process...
    /// </summary>
    /// <param name="model">The model to start the confirm process.</param>
    public Task<RepoServiceResult<SingleValueResponse<string>>> StartConfirm(StartEPCSAuthConfirmModel model)
    {
        // Starting a confirmation returns a single string value from the server, which the caller
        // keeps to pair with the later completion call.
        var path = $"{ServiceEndpoint}/StartConfirm";
        return repoUtil.Post<SingleValueResponse<string>, StartEPCSAuthConfirmModel>(model, path);
    }

    /// <summary>
    /// Complete the confirmation process...
    /// </summary>
    /// <param name="model">The model used to confirm the user.</param>
    public Task<RepoServiceResult<CompleteEPCSAuthConfirmStatusModel>> CompleteConfirm(CompleteEPCSAuthConfirmModel model)
    {
        // Completion posts the confirming user's data and returns a status model rather than a
        // plain success flag.
        var path = $"{ServiceEndpoint}/CompleteConfirm";
        return repoUtil.Post<CompleteEPCSAuthConfirmStatusModel, CompleteEPCSAuthConfirmModel>(model, path);
    }
}
