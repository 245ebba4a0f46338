/*
 * Renders a context menu with items for managing a PIN, mobile authentication and toast settings,
 * and opens it just above a given button. OnInitializedAsync reads two boolean preferences that
 * decide whether the PIN and mobile-authentication items are visible. Those preferences also set
 * how many items are counted when positioning the menu. Open relies on the menu reference captured
 * during rendering, so it can only be called after the component has rendered.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Pages.Patient.Medication.DradaRa;

namespace TorsaNia.UI.Pages.User;

public class UserSettingsContextMenu : ComponentBase
{
    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private IPinHelperSvc PinHelperSvc { get; set; }

    [Inject]
    private IJSUtil JsUtil { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    protected DxContextMenu contextMenu;
    /// <summary>
    /// Holds the item count used to lift the menu above the button. It starts at 2 and drops by one
    /// when the PIN item is hidden.
    /// </summary>
    private int TotalVisibleMenuCount { get; set; } = 2;
    private bool ShowManagePin { get; set; }
    public bool ShowManageMobileAuth { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxContextMenu>(0);
        builder.AddAttribute(1, "Items", (RenderFragment)(items =>
        {
            items.OpenComponent<DxContextMenuItem>(2);
            items.AddComponentParameter(3, "Text", "Manage PIN");
            items.AddComponentParameter(4, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ManagePin));
            items.AddComponentParameter(5, "Visible", ShowManagePin);
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(7);
            items.AddComponentParameter(8, "Text", "Manage Mobile Authentication");
            items.AddComponentParameter(9, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ManageMobileAuth));
            items.AddComponentParameter(10, "Visible", ShowManageMobileAuth);
            items.CloseComponent();

            // This item sets no Visible parameter, unlike the two above it.
            items.OpenComponent<DxContextMenuItem>(12);
            items.AddComponentParameter(13, "Text", "Toast Settings");
            items.AddComponentParameter(14, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ShowToastSettings));
            items.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(15, value => contextMenu = (DxContextMenu)value);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        var result = await PrefRepo.GetMany([PrefName.UsePinAuthentication, PrefName.RegisterMobileAuth]);
        ShowManagePin = result.Result.GetBoolPref(PrefName.UsePinAuthentication);
        // The mobile-authentication preference only sets that item's visibility and does not
        // change TotalVisibleMenuCount.
        ShowManageMobileAuth = result.Result.GetBoolPref(PrefName.RegisterMobileAuth);

        if (!ShowManagePin)
            TotalVisibleMenuCount--;
    }

    public async Task Open(string buttonId)
    {
        // Locates the button by its element id through JS interop, so the id must match a rendered
        // element.
        var buttonRect = await JsUtil.GetBoundingRect(buttonId);

        double xPos = buttonRect.X;
        // Each counted item moves the menu 25 units up from the button's top edge. For a button at
        // Y 400, a count of 2 gives 350 and a count of 1 gives 375.
        double yPos = buttonRect.Y - 25 * TotalVisibleMenuCount;

        await contextMenu.ShowAsync(xPos, yPos);
    }


    private async Task ManageMobileAuth()
    {
        await DlgSvc.ShowDlg<MobileAuthSetupDlg>("Manage Mobile Authentication", null, ModalDlgSizes.Small);
    }

    private async Task ManagePin()
    {
        await PinHelperSvc.UpdatePin();
    }

    private async Task ShowToastSettings()
    {
        await DlgSvc.ShowDlg<ToastSettingsDlg>("Manage Toast Settings", null, ModalDlgSizes.Small);
    }
}
