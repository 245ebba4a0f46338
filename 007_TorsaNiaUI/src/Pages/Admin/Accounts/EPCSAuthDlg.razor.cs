/*
 * Runs a two-step dialog to authorize or deauthorize EPCS for a target user. First the initiator
 * confirms their own identity, which yields a credential. Then a request goes to the chosen
 * confirmer, and a one-shot one-second timer polls the repo for the outcome. The credential,
 * transaction id and timer are shared across these handlers, so the verifier step depends on the
 * initiator step having stored a credential. Polling continues only while the status is Pending;
 * approval closes the dialog, and any other outcome sets userMessage.
 */
using System.Timers;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Medication;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.User;

namespace TorsaNia.UI.Pages.Admin.Accounts;

public partial class EPCSAuthDlg : DialogComponentBase, IDisposable
{
    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    
    [Inject]
    private IEPCSSetupRepo EPCSSetupRepo { get; set; }
    
    [Inject]
    private IConfirmIdentitySvc ConfirmIdentitySvc { get; set; }
    
    [Inject]
    private ICurrentUserRepo CurrentUserRepo { get; set; }

    [Parameter]
    public int? TargetUserId { get; set; }
    
    [Parameter]
    public bool IsAuthorize { get; set; }

    private string DeauthorizeReason { get; set; }
    
    private DravivelUserModel initiator;
    private List<DravivelUserModel> confirmers;
    private DravivelUserModel confirmer;
    
    private string approveTransactionId;
    private string userMessage;
    private string initiatorCredential;

    private System.Timers.Timer timer;
    
    
    private const string FAIL_MESSAGE = "Authentication request failed.  Try again by clicking Verify Identity & Complete.";
    
    
    
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The initiator is the signed-in user, and the confirmers list feeds the selection of
            // the second person.
            initiator = (await CurrentUserRepo.GetFullModel()).Result;
            confirmers = (await EPCSSetupRepo.GetConfirmers()).Result;
        });
    }

    private async Task VerifyInitiator(MouseEventArgs arg)
    {
        // A reason is required only when deauthorizing, because it travels in the completion model
        // on each poll.
        if(!IsAuthorize && string.IsNullOrWhiteSpace(DeauthorizeReason))
        {
            MsgSvc.ShowWarning("Please enter a reason for deauthorization.");
            return;
        }
        
        // The returned credential is kept so it can be sent along in StartConfirm, and it drives
        // InitiatorVerified.
        initiatorCredential = await ConfirmIdentitySvc.ConfirmIdentity();
    }
    
    private async Task VerifyVerifier(MouseEventArgs arg)
    {
        // When no confirmer has been picked, ConfirmingUserId is sent as null and the repo result
        // decides the outcome.
        var start = new StartEPCSAuthConfirmModel
        {
            TargetUserId = TargetUserId,
            ConfirmingUserId = confirmer?.DravivelUserId,
            InitiatorCredential = initiatorCredential
        };
        
        await StartConfirm(start);
    }

    private async Task StartConfirm(StartEPCSAuthConfirmModel start)
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var res = await EPCSSetupRepo.StartConfirm(start);

            if (res.Success)
            {
                userMessage = "Authentication request sent.  Have the confirming user check their mobile device.";
                // Each poll in TimerOnElapsed reuses this transaction id to ask for the request's
                // status.
                approveTransactionId = res.Result.Value;

                // The timer is created once and reused on retries, so the Elapsed handler is
                // attached only once.
                if (timer == null)
                {
                    timer = new System.Timers.Timer();
                    timer.Interval = 1000;
                    // With AutoReset off, each Start gives exactly one tick, and the next poll is
                    // scheduled only after the previous one has been handled, so polls never
                    // overlap.
                    timer.AutoReset = false;
                    timer.Elapsed += TimerOnElapsed;
                }
                timer.Start();
            }
            else
            {
                userMessage = FAIL_MESSAGE;
            }
        });
    }
    
    /// <summary>
    /// This is async void because it is an event handler, so exceptions are caught here rather than
    /// escaping. Because it runs on a timer thread, UI updates go through InvokeAsync.
    /// </summary>
    private async void TimerOnElapsed(object sender, ElapsedEventArgs e)
    {
        RepoServiceResult<CompleteEPCSAuthConfirmStatusModel> res = null;
        var model = new CompleteEPCSAuthConfirmModel
        {
            Id = approveTransactionId,
            Authorize = IsAuthorize,
            DeAuthorizeReason = DeauthorizeReason
        };
        
        try
        {
            res = await EPCSSetupRepo.CompleteConfirm(model);
        }
        catch (Exception)
        {
            // res stays null and is handled as a failure below.
        }
        finally
        {
            await ProcessStatusCheck(res);
        }
    }

    private async Task ProcessStatusCheck(RepoServiceResult<CompleteEPCSAuthConfirmStatusModel> res)
    {
        // The timer is stopped before any outcome is handled; only the Pending branch arms it
        // again.
        timer?.Stop();
        
        // A null result, from a thrown exception, is treated the same as an unsuccessful call.
        if (res?.Success != true)
        {
            userMessage = FAIL_MESSAGE;
            await InvokeAsync(StateHasChanged);
            return;
        }
        
        switch (res.Result.Status)
        {
            case ChallengeStatus.Approved:
                MsgSvc.ShowSuccess("Process Complete"); 
                await Close(null);
                break;
            case ChallengeStatus.Denied:
                userMessage = "Authentication request denied.  Try again by clicking Verify Identity & Complete.";
                break;
            case ChallengeStatus.Failed:
                userMessage = FAIL_MESSAGE;
                break;
            case ChallengeStatus.Pending:
                // The request is still awaiting the confirmer, so another poll runs about 1000 ms
                // later.
                timer?.Start();
                break;
        }
        
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// This is true once ConfirmIdentity has returned a non-blank credential.
    /// </summary>
    private bool InitiatorVerified => !string.IsNullOrWhiteSpace(initiatorCredential);

    
    public void Dispose()
    {
        // The timer is stopped before disposal so no further Elapsed callback polls after the
        // component is gone.
        timer?.Stop();
        timer?.Dispose();
    }
}
