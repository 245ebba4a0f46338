/*
 * Shows a user group list in single-select mode inside a SelectChrome wrapper. It closes the
 * dialog as soon as a group is chosen, returning that group as an OK modal result.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Pages.Admin.Lookups;
using TorsaNia.UI.Shared.Dialogs;
using Blazored.Modal.Services;

namespace TorsaNia.UI.Pages.User;

public class UserGroupListDlg : DialogComponentBase
{
    private SelectChrome chrome;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SelectChrome>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<UserGroupList>(2);
            content.AddComponentParameter(3, "SingleSelectMode", true);
            content.AddComponentParameter(4, "GroupSelected", EventCallback.Factory.Create<DravivelUserGroupModel>(this, GroupSelected));
            content.CloseComponent();
        }));
        // Stores the wrapper instance in chrome once it has rendered.
        builder.AddComponentReferenceCapture(5, value => chrome = (SelectChrome)value);
        builder.CloseComponent();
    }

    private async Task GroupSelected(DravivelUserGroupModel group)
    {
        // A null group is ignored, so the dialog stays open until a real group arrives.
        if (group == null) return;

        await Close(ModalResult.Ok(group));
    }
}
