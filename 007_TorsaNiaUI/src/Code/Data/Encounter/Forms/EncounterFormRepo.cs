/*
 * Sends encounter form add, delete and command requests to the "EncounterForm" route through
 * RepoUtil; every call returns an EncounterDeferredActionsResponseModel.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Logging;

namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public class EncounterFormRepo : RepoBase, IEncounterFormRepo
{
    private readonly RepoUtil repoUtil;

    public EncounterFormRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "EncounterForm";
    }

    public Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> AddForm(AddFormModel addFormModel)
    {
        return repoUtil.Post<EncounterDeferredActionsResponseModel, AddFormModel>(addFormModel, ServiceEndpoint ?? "");
    }

    public Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> DeleteForm(DeleteFormModel deleteFormModel)
    {
        // RepoUtil.Delete takes the route before the payload, unlike Post.
        return repoUtil.Delete<EncounterDeferredActionsResponseModel, DeleteFormModel>(ServiceEndpoint ?? "", deleteFormModel);
    }

    public Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> ProcessCommand(FormObjectCommandModel formObjectCmd)
    {
        // Commands are posted to "EncounterForm/ProcessCommand" with the FormObjectCommandModel as
        // payload.
        var apiSpot = ServiceEndpoint + "/ProcessCommand";
        return repoUtil.Post<EncounterDeferredActionsResponseModel, FormObjectCommandModel>(formObjectCmd, apiSpot);
    }
}
