/*
 * Logs the user out after inactivity. Each DataSent event from the activity notifier restarts a
 * 30-minute idle timer, and when that timer expires a warning dialog opens and a one-minute
 * countdown starts, ending in the JavaScript logout call. Closing the dialog restarts the idle
 * timer and stops the countdown. The constructor starts neither timer, so nothing runs until Reset
 * is first called.
 */
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using System.Timers;

namespace TorsaNia.UI.Code.Logout
{
    public class LogoutSvc : ILogoutSvc, IDisposable
    {
        private readonly IRepoActivityNotifier activityNotifier;
        private readonly IDialogSvc dialogSvc;
        private readonly IJSRuntime jsRunTime;

        private readonly System.Timers.Timer timer;
        private readonly System.Timers.Timer countdownTimer;

        public LogoutSvc(IRepoActivityNotifier activityNotifier, IDialogSvc dialogSvc, IJSRuntime jsRunTime) 
        {
            this.activityNotifier = activityNotifier;
            this.dialogSvc = dialogSvc;
            this.jsRunTime = jsRunTime;
            
            activityNotifier.DataSent += Reset;

            timer = new System.Timers.Timer();
            timer.Interval = 1800000;
            timer.Elapsed += StartCountdown;

            countdownTimer = new System.Timers.Timer();
            countdownTimer.Interval = 60000;
            countdownTimer.Elapsed += Logout;
        }

        private void Logout(object sender, ElapsedEventArgs e)
        {
            jsRunTime.InvokeVoidAsync("CYVIREN.logout");
        }

        public void Reset()
        {
            // Stop before Start restarts the interval from zero; Start alone on a running timer
            // does not reset it.
            countdownTimer.Stop();
            timer.Stop();
            timer.Start();
        }

        private async void StartCountdown(object sender, ElapsedEventArgs e)
        {
            // The idle timer is stopped so it can't fire again while the dialog is open.
            timer.Stop();
            countdownTimer.Start();

            await dialogSvc.ShowOkDlg("Your session will end in 1 minute due to inactivity.  Click Ok to remain logged in.", "Confirm", false, ModalDlgSizes.Small);
            Reset();
        }

        public void Dispose()
        {
            // Unsubscribing keeps the notifier from calling Reset on disposed timers.
            activityNotifier.DataSent -= Reset;
            timer.Stop();
            countdownTimer.Stop();
            timer.Dispose();
            countdownTimer.Dispose();
        }
    }
}
