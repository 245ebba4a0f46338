/*
 * A Blazor dialog for setting up mobile authentication: the user enters a mobile username, picks a
 * device, verifies through a request sent to that device, and saves the result. On start it loads
 * the current username, verification flag and device list from the repository. Editing the name
 * clears verification and re-validates the name to get candidate devices. Verify starts a
 * challenge, then a one-shot one-second timer polls the repository and hands each result back to
 * the render context, restarting only while the challenge is Pending. Save posts a new record with
 * the verify transaction id if the name was edited, otherwise puts just the device name, and
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Pages.Patient.Medication.DradaRa
{
    public class MobileAuthSetupDlg:DialogComponentBase,IDisposable
    {
        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private IMobileAuthSetupRepo Repo { get; set; }


        private OkCancelChrome okCancelChrome;
        /// <summary>
        /// The list is cleared and refilled in place rather than replaced, so the combo keeps the
        /// same Data instance across renders.
        /// </summary>
        private List<MobileAuthDeviceModel> devices { get; } = new List<MobileAuthDeviceModel>();
        private MobileAuthDeviceModel selectedDeviceModel = null;
        /// <summary>
        /// When true, the message and Verify button are hidden; with a non-empty username it is
        /// also what enables OK.
        /// </summary>
        private bool userHasBeenVerified;
        /// <summary>
        /// Set on any name edit and never reset here, so once the name is touched Save posts
        /// instead of puts.
        /// </summary>
        private bool nameChanged;
        private string mobileUserName;
        /// <summary>
        /// Only affects OK enablement while the username is empty; see EnableOkButton.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Created on the first successful Verify and reused by later ones.
        /// </summary>
        private System.Timers.Timer timer;
        private string userMessage;
        /// <summary>
        /// Each poll reads this id, and Post sends it as the VerifyToken.
        /// </summary>
        private string verifyTransactionId;
        private const string FAIL_MESSAGE = "Authentication request failed.  Try again by clicking Verify.";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals so the renderer can diff frames; each must stay
            // unique within this builder.
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddAttribute(1, "EnableOkButton", EnableOkButton);
            builder.AddAttribute(2, "OkClicked", EventCallback.Factory.Create(this, Save));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(chrome =>
            {
                chrome.OpenComponent<DxFormLayout>(4);
                chrome.AddAttribute(5, "CssClass", "row-margin-0");
                chrome.AddAttribute(6, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(7);
                    layout.AddAttribute(8, "Caption", "Mobile Username");
                    layout.AddAttribute(9, "ColSpanMd", 8);
                    layout.AddAttribute(10, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenTextBox>(11);
                        item.AddAttribute(12, "Text", mobileUserName);
                        // The field is set first because OnMobileUserNameChanged reads
                        // mobileUserName to validate it.
                        item.AddAttribute(13, "TextChanged", EventCallback.Factory.Create<string>(this, async value =>
                        {
                            mobileUserName = value;
                            await OnMobileUserNameChanged();
                        }));
                        item.AddAttribute(14, "TextExpression", (Expression<Func<string>>)(() => mobileUserName));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(16);
                    layout.AddAttribute(17, "Caption", "Selected Device");
                    layout.AddAttribute(18, "ColSpanMd", 8);
                    layout.AddAttribute(19, "BeginRow", true);
                    layout.AddAttribute(20, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenCombo<MobileAuthDeviceModel>>(21);
                        item.AddAttribute(22, "TextFieldName", "Name");
                        item.AddAttribute(23, "Data", devices);
                        item.AddAttribute(24, "AllowUserInput", false);
                        item.AddAttribute(25, "Value", selectedDeviceModel);
                        // Picking another device marks the form dirty but leaves the verification
                        // state as it is.
                        item.AddAttribute(26, "ValueChanged", EventCallback.Factory.Create<MobileAuthDeviceModel>(this, value =>
                        {
                            selectedDeviceModel = value;
                            dirty = true;
                        }));
                        item.AddAttribute(27, "ValueExpression", (Expression<Func<MobileAuthDeviceModel>>)(() => selectedDeviceModel));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(29);
                    layout.AddAttribute(30, "ColSpanMd", 12);
                    layout.AddAttribute(31, "Visible", !userHasBeenVerified);
                    layout.AddAttribute(32, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenElement(33, "div");
                        item.AddContent(34, userMessage);
                        item.CloseElement();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(36);
                    layout.AddAttribute(37, "ColSpanMd", 12);
                    layout.AddAttribute(38, "Visible", !userHasBeenVerified);
                    layout.AddAttribute(39, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<DxButton>(40);
                        item.AddAttribute(41, "Text", "Verify");
                        item.AddAttribute(42, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Verify));
                        // Verify stays disabled until a device is selected, so a challenge always
                        // has a target.
                        item.AddAttribute(43, "Enabled", selectedDeviceModel != null);
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                chrome.CloseComponent();
            }));
            // The captured reference is what Save uses to close the dialog once saving succeeds.
            builder.AddComponentReferenceCapture(44, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async ()=>
            {
                var res = await Repo.Get();
                // On failure nothing is set: the name stays null, the user is unverified and the
                // device list is empty.
                if (res.Success)
                {
                    mobileUserName = res.Result.MobileUserName;
                    userHasBeenVerified = res.Result.UserHasBeenVerified; 
                    devices.Clear();
                    devices.AddRange(res.Result.Devices);
                    // Matches by display name and leaves the selection null when no device has the
                    // stored name.
                    selectedDeviceModel =
                        devices.FirstOrDefault(d => res.Result.DeviceName == d.Name);
                }
            });
        }

        private async Task Verify()
        {
            var req = new MobileAuthStartVerifyModel
            {
                MobileUserName = mobileUserName,
                DeviceId = selectedDeviceModel?.DeviceId
            };

            var res = await Repo.StartVerify(req);
            if (res.Success)
            {
                userMessage = "Authentication Request sent.  Check your mobile device.";
                // The id is stored before the timer starts so the first poll already has it.
                verifyTransactionId = res.Result.Value;
                if (timer == null)
                {
                    // With AutoReset false each Start gives one Elapsed call, and
                    // ProcessStatusCheck restarts the timer only for Pending, so polls never
                    // overlap and run about one second apart.
                    timer = new() { Interval = 1000, AutoReset = false };
                    timer.Elapsed += TimerOnElapsed;
                }
                timer.Start();
            }
            else
            {
                userMessage = FAIL_MESSAGE;
            }
        }

        /// <summary>
        /// Runs on a System.Timers thread pool callback, not the render context; async void means
        /// an exception from Repo.Verify is caught here, and the finally still hands a null result
        /// to ProcessStatusCheck on the render context so polling stops and the failure message shows.
        /// </summary>
        private async void TimerOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            RepoServiceResult<MobileAuthVerifyChallengeModel> res=null;
            try
            {
                res = await Repo.Verify(verifyTransactionId);
            }
            catch (Exception)
            {
                res = null;
            }
            finally
            {
                await InvokeAsync(() => ProcessStatusCheck(res));
            }
        }

        /// <summary>
        /// Runs on the render context through InvokeAsync and decides from one poll result whether
        /// to finish, report an error or keep polling.
        /// </summary>
        private void ProcessStatusCheck(RepoServiceResult<MobileAuthVerifyChallengeModel> res)
        {
            // The timer is stopped first, so every branch except Pending ends polling.
            timer?.Stop();

            // Covers both a null result (the poll threw) and an unsuccessful repository call.
            if (res?.Success!=true)
            {
                userMessage = FAIL_MESSAGE;
                return;
            }
            
            switch (res.Result.Status)
            {
                case ChallengeStatus.Approved:
                    MsgSvc.ShowSuccess("Verify Complete", "Success");
                    devices.Clear();
                    devices.AddRange(res.Result.Devices);
                    // The lambda reads the previous selection before it is replaced, so the same
                    // device is picked again from the refreshed list by DeviceId; if the id is
                    // absent, the selection becomes null.
                    selectedDeviceModel = devices.FirstOrDefault(d =>
                        d.DeviceId == selectedDeviceModel?.DeviceId );
                    userHasBeenVerified = true;
                    break;
                case ChallengeStatus.Denied:
                    userMessage = "Authentication request denied.  Try again by clicking Verify.";
                    break;
                case ChallengeStatus.Failed:
                    userMessage = FAIL_MESSAGE;
                    break;
                // Still waiting for the user, so one more poll is scheduled a second later.
                case ChallengeStatus.Pending:
                    timer?.Start();
                    break;
            }

            // The call came from a timer and not a UI event, so a re-render has to be requested
            // here.
            StateHasChanged();
        }

        private async Task OnMobileUserNameChanged()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // State from the previous name is cleared first, so no old devices or verification
                // carry over to the new name.
                dirty = true;
                nameChanged = true;
                userHasBeenVerified = false;
                userMessage = "Actual device names will appear once you have verified your identity.  Click Verify to complete the process.";
                devices.Clear();
                selectedDeviceModel = null;
                // With an empty name the list stays empty and OK depends only on dirty, which was
                // just set, so a cleared name can be saved.
                if (String.IsNullOrEmpty(mobileUserName)) return;
                    
                var res = await Repo.Validate(mobileUserName);
                if (res.Success)
                {
                    devices.AddRange(res.Result.Devices);
                    // The device whose name matches the validated DeviceName is preferred, with
                    // the first device as fallback; e.g. DeviceName "B" over devices A and C
                    // selects A, and an empty list gives null.
                    selectedDeviceModel =
                        devices.FirstOrDefault(d => res.Result.DeviceName == d.Name) ??
                        devices.FirstOrDefault();
                }
            });
        }

        private async Task Save()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                bool okay = nameChanged ? await this.Post() : await this.Put();
                if (okay)
                {
                    dirty = false;
                    // The dialog closes before the info message, and only after a successful save;
                    // on failure it stays open with dirty unchanged.
                    await okCancelChrome.Close(null);
                    MsgSvc.ShowInfo("Mobile Authentication settings saved.", "Info");
                }
            });
        }

        private async Task<bool> Put()
        {
            // Only the device name is sent, because the username and its verification are already
            // on record.
            MobileAuthSetupUpdateModel req = new()
            {
                DeviceName = selectedDeviceModel?.Name,
            };

            var res = await Repo.Put(req);
            return res.Success;
        }

        private async Task<bool> Post()
        {
            // The verify transaction id is sent with the new record as evidence that the new name
            // was verified.
            MobileAuthCreateModel req = new()
            {
                DeviceName = selectedDeviceModel?.Name,
                VerifyToken = this.verifyTransactionId
            };

            var res = await Repo.Post(req);
            return res.Success;
        }

        private bool EnableOkButton
        {
            get
            {
                // Example: clearing the name after load returns dirty (true) and OK is enabled; a
                // non-empty name enables OK only after verification, whatever dirty is.
                if (String.IsNullOrEmpty(mobileUserName)) return dirty;
                return userHasBeenVerified;
            }
        }

        public void Dispose()
        {
            // Stopping first keeps a pending Elapsed from firing during disposal; Dispose then
            // releases the timer.
            timer?.Stop();
            timer?.Dispose();
        }
    }
}
