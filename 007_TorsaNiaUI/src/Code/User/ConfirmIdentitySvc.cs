/*
 * Shows ConfirmIdentityDlg as a small modal titled "Confirm Identity", with no parameters, and
 * returns the string the dialog produces.
 */
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.User;

namespace TorsaNia.UI.Code.User;

public class ConfirmIdentitySvc : IConfirmIdentitySvc
{
    readonly IDialogSvc dialogSvc;

    public ConfirmIdentitySvc(IDialogSvc dialogSvc)
    {
        this.dialogSvc = dialogSvc;
    }

    public Task<string> ConfirmIdentity()
    {
        return dialogSvc.ShowDlg<ConfirmIdentityDlg, string>("Confirm Identity", null, ModalDlgSizes.Small);
    }
}
