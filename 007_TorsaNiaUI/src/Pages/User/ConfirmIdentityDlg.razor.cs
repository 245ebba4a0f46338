/*
 * Confirms the current user's identity by checking an entered credential with the user repository,
 * then closes the dialog with that credential as its result. On initialization it selects the text
 * input, then loads the credential label and the PIN-setup flag behind the processing indicator. A
 * failed check shows a warning and leaves the dialog open. SetupPin reloads the same details after
 * a successful PIN update.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.User
{
    public partial class ConfirmIdentityDlg : DialogComponentBase
    {
        #region Private member vars

        private String Credential { get; set; }

        private bool ShowPinSetup { get; set; }

        private OkCancelChrome okCancelChrome;
        #endregion

        #region Public properties

        /// <summary>
        /// Set during initialization and again after a PIN update; it also names the credential in
        /// the warning text.
        /// </summary>
        public String CredentialLabel { get; set; }

        #endregion

        #region Page events

        #region Initialization methods

        protected override async Task OnInitializedAsync()
        {
            // Awaited before the details load, so the input is selected without waiting on the PIN
            // helper calls.
            await SelectByClassName("text-dlg-input");
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                await SetupCredentialDetails();
            });
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Shared by initialization and SetupPin, so the label and the setup flag always change
        /// together.
        /// </summary>
        private async Task SetupCredentialDetails()
        {
            CredentialLabel = await PinHelperSvc.GetCredentialLabel();
            ShowPinSetup = await PinHelperSvc.ShowPinSetup();
        }

        private async Task Ok()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                //confirm the user's identity.
                var res = await UserRepo.ConfirmIdentity(Credential);
                // Only a false result reaches the warning; the early return keeps the dialog open
                // for another try.
                if (!res.Result.Value)
                {
                    MsgSvc.ShowWarning($"Invalid {CredentialLabel}.", "Warning");
                    return;
                }

                // Passes the entered credential to the chrome as the dialog's selected value.
                await okCancelChrome?.Select(Credential);
            });
        }
        private async Task SetupPin(MouseEventArgs obj)
        {
            bool res = await PinHelperSvc.UpdatePin();
            // A false result leaves the current label and flag unchanged.
            if (res is true)
                await SetupCredentialDetails();
        }

        #endregion
        #endregion
        #region Dependency injections

        [Inject] private IPinHelperSvc PinHelperSvc { get; set; }
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private ICurrentUserRepo UserRepo { get; set; }

        #endregion
    }
}
