/*
 * Declares generic delete and save commands that act on an entity model through its paged
 * repository. Each command returns a bool result.
 */
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.StdCommands;

public interface IStdCommandsSvc {

    public Task<bool> Delete<T, S>(T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName, string objectName) where T : EntityModelBase where S : ModelBase;

    /// <summary>
    /// Unlike the overload below, this save also takes the form's EditContext.
    /// </summary>
    public Task<bool> Save<T, S>(EditContext editContext, T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName) where T : EntityModelBase where S : ModelBase;

    public Task<bool> Save<T, S>(T model, IPagedEntityRepoBase<T, S> repo, string entityFriendlyName) where T : EntityModelBase where S : ModelBase;

}
