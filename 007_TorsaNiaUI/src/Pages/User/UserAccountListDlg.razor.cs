/*
 * Builds by hand a dialog that shows a multi-select user list inside an OK/Cancel frame. Each
 * selection change replaces the stored models, OK is enabled only when that store holds at least
 * one entry, and clicking OK hands the stored models to the frame's Select.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.User;

public class UserAccountListDlg : DialogComponentBase
{
    private Shared.Dialogs.OkCancelChrome chrome;
    private List<Code.Data.User.DravivelUserViewModel> selectedModels;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Shared.Dialogs.OkCancelChrome>(0);
        // A null store (nothing chosen yet) and an empty list both give false.
        builder.AddComponentParameter(1, "EnableOkButton", selectedModels?.Any() ?? false);
        builder.AddComponentParameter(2, "ConfirmCancel", false);
        builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<UserAccountList>(5);
            content.AddComponentParameter(6, "AllowMultiSelect", true);
            content.AddComponentParameter(7, "UsersSelected", EventCallback.Factory.Create<List<object>>(this, UsersChanged));
            content.AddComponentParameter(8, "Mode", UserAccountList.UserAccountListMode.UserMultiSelection);
            content.CloseComponent();
        }));
        // The reference is only assigned once the frame has rendered.
        builder.AddComponentReferenceCapture(9, value => chrome = (Shared.Dialogs.OkCancelChrome)value);
        builder.CloseComponent();
    }

    private async void OkClicked()
    {
        await chrome?.Select(selectedModels);
    }

    private void UsersChanged(List<object> users)
    {
        // Items of any other type become null entries, so the count always matches the list
        // received.
        selectedModels = users.Select(x => x as Code.Data.User.DravivelUserViewModel).ToList();
    }
}
