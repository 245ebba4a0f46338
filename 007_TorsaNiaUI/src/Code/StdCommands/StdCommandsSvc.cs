/*
 * Runs the standard delete and save flows for paged entity models against a repository and shows a
 * success message when they finish. Delete asks for confirmation first. Save can first validate an
 * edit context, then copies the returned row version back onto the model, plus the assigned number
 * for new models. Failures return false without any message from this service.
 */
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Code.StdCommands;

public class StdCommandEventArg : EventArgs
{
    public StdCommand Command { get; set; }
}

public class StdCommandsSvc : IStdCommandsSvc
{
    private readonly IDialogSvc dlgSvc;
    private readonly IMessageSvc msgSvc;

    public StdCommandsSvc(IDialogSvc dlgSvc, IMessageSvc msgSvc)
    {
        this.dlgSvc = dlgSvc;
        this.msgSvc = msgSvc;
    }

    public async Task<bool> Delete<T, S>(T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName, string objectName)
        where T : EntityModelBase
        where S : ModelBase
    {
        var result = await dlgSvc.DeleteObjectConfirmation(entityFriendlyName, objectName);
        if (result == DialogResult.Cancel)
        {
            return false;
        }
        // A new model was never stored, so the repository delete is skipped, but the success
        // message still shows and true is returned. Only a Cancel result stops the delete.
        if (!model.IsNew)
        {
            var deletedResult = await repo.Delete(model.UniqueNumber.Value);
            if (!deletedResult.Success)
            {
                return false;
            }
        }
        msgSvc.ShowSuccess($"{entityFriendlyName} Deleted", "Success");
        return true;
    }

    public async Task<bool> Save<T, S>(EditContext editContext, T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName) where T : EntityModelBase where S : ModelBase
    {
        if (!editContext.Validate())
        {
            return false;
        }
        return await Save(model, repo, entityFriendlyName);
    }

    public async Task<bool> Save<T, S>(T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName)
        where T : EntityModelBase
        where S : ModelBase
    {
        // IsNew is read before the save so that, once the save returns, it can decide whether to
        // copy the new UniqueNumber onto the model.
        var isNew = model.IsNew;
        var result = await repo.Save(model);
        if (!result.Success)
        {
            return false;
        }

        model.RowVersion = result.Result.RowVersion;
        if (isNew)
        {
            model.UniqueNumber = result.Result.UniqueNumber;
        }

        msgSvc.ShowSuccess($"{entityFriendlyName} Saved", "Success");
        return true;
    }
}
