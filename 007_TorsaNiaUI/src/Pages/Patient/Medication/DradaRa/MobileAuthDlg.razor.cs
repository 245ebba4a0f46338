/*
 * Sends a verification request to the provider's mobile device and then checks its status once per
 * second until the request is approved, denied or fails. The dialog closes with an Ok result
 * carrying the notification token on approval; otherwise it shows a message and the user can
 * resend. The token, the message and the timer are shared between the initial send, Resend and the
 * timer callback.
 */
using TorsaNia.UI.Code.BaseComponent;
using Microsoft.AspNetCore.Components;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data;
using Blazored.Modal.Services;
using System.Timers;

namespace TorsaNia.UI.Pages.Patient.Medication.DradaRa;

public partial class MobileAuthDlg : DialogComponentBase, IDisposable
{
    [Inject] private IMedicationRepo repo { get; set; }

    [Parameter] public string DeviceMessage { get; set; }

    private string userMessage = "Sending Authentication Request";

    /// <summary>
    /// Returned by a successful challenge call; it keys every status check and is passed back on
    /// approval. Cleared when a resend fails.
    /// </summary>
    private string clientNotificationToken;
    private System.Timers.Timer timer;

    protected override async Task OnInitializedAsync()
    {
        var response = await repo.ProviderChallenge(
           new ProviderChallengeModel()
           {
               DeviceMessage = DeviceMessage
           });

        if (response.Success)
        {
            userMessage = "Authentication request sent.  Check your mobile device.";
            clientNotificationToken = response.Result.Value;
            Timer.Start();
        }
        else
        {
            userMessage = "Authentication request failed.  Try again by clicking Resend.";
        }
    }

    /// <summary>
    /// Runs on a timer thread after each one-shot tick. Because of the finally block, a thrown
    /// status call still reaches ProcessStatusCheck, with status left null.
    /// </summary>
    private async void TimerOnElapsed(object sender, ElapsedEventArgs e)
    {
        RepoServiceResult<ProviderChallengeStatusModel> status = null;
        try
        {
            status = await repo.GetProviderChallengeStatus(clientNotificationToken);            
        }
        finally
        {
            await ProcessStatusCheck(status);
        }
    }

    private async Task ProcessStatusCheck(RepoServiceResult<ProviderChallengeStatusModel> status)
    {
        // A null status or an unsuccessful call schedules another check in one second, leaving the
        // message unchanged.
        if (status?.Success != true)
        {
            Timer.Start();
            return;
        }

        // Stopping here makes Approved, Denied and Failed end polling; only Pending restarts it.
        Timer?.Stop();

        switch (status.Result.Status)
        {
            case ChallengeStatus.Approved:
                await Close(ModalResult.Ok(clientNotificationToken));
                break;
            case ChallengeStatus.Denied:
                userMessage = "Authentication request denied.  Try again by clicking Resend.";
                break;
            case ChallengeStatus.Failed:
                userMessage = "Authentication request failed.  Try again by clicking Resend.";
                break;
            case ChallengeStatus.Pending:
                Timer?.Start();
                break;
        }
        // This runs from the timer callback, so the re-render goes through InvokeAsync onto the
        // component's dispatcher.
        await InvokeAsync(StateHasChanged);
    }

    private async Task Resend()
    {
        // Halts polling on the old token before a new challenge replaces it.
        Timer?.Stop();

        var response = await repo.ProviderChallenge(
            new ProviderChallengeModel()
            {
                DeviceMessage = DeviceMessage
            });

        if (response.Success)
        {
            userMessage = "Authentication request re-sent.  Check your mobile device.";
            clientNotificationToken = response.Result.Value;
            Timer?.Start();
        }
        else
        {
            clientNotificationToken = null;
            userMessage = "Authentication request failed.  Try again by clicking Resend.";
        }
    }

    public void Dispose()
    {
        // Uses the field, not the property, so disposing never creates a timer that was never
        // started.
        timer?.Stop();
        timer?.Dispose();
    }

    public System.Timers.Timer Timer
    {
        get
        {
            if (timer != null)
            {
                return timer;
            }

            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            // Each Start therefore yields one tick, so the next check waits until the previous
            // result has been processed.
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler(TimerOnElapsed);
            return timer;
        }
    }
}
