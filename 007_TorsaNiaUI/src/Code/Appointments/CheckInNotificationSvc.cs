using Timer = System.Timers.Timer;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Appointments
{

    /// <summary>
    /// Service used to notify when patients checkin.
    /// </summary>
    public class CheckInNotificationSvc: ICheckInNotificationSvc
    {
        // Services.
        private readonly ICachedPrefRepo prefRepo;
        private readonly TorsaNia.UI.Code.Data.Appointment.ICheckInNotificationRepo checkInRepo;
        private readonly TorsaNia.UI.Code.Data.ITimeRepo timeRepo;
        private readonly IMessageSvc msgSvc;
        private readonly ISoundSvc soundSvc;

        // Control variables.
        private readonly List<CheckInNotificationModel> checkedInAppts = new();
        /// <summary>
        /// Guards Start and Stop so a second Start does not create another timer.
        /// </summary>
        private bool isRunning;
        private Timer timer;
        /// <summary>
        /// Kept across Stop and Start, so a restart resumes from the last processed update instead
        /// of refetching the server time.
        /// </summary>
        private DateTime? lastUpDateTime;


        /// <summary>
        /// Constructor
        /// </summary>
        public CheckInNotificationSvc(ICachedPrefRepo prefRepo, Data.Appointment.ICheckInNotificationRepo checkInRepo, 
            Data.ITimeRepo timeRepo, IMessageSvc msgSvc, TorsaNia.UI.Code.Util.ISoundSvc soundSvc)
        {
            this.prefRepo = prefRepo;
            this.checkInRepo = checkInRepo;
            this.timeRepo = timeRepo;
            this.msgSvc = msgSvc;
            this.soundSvc = soundSvc;
        }


        /// <summary>
        /// Start polling for check-in notifications. Upon a check-in we will
        /// play a sound and show an alert.
        /// </summary>
        public async Task Start()
        {
            // Check if we are already running.
            if (isRunning)
                return;

            // Set as running.
            isRunning = true;

            // Get last server time.
            if (lastUpDateTime == null)
            {
                var timeResult = await timeRepo.GetServerTime();
                // Falls back to the local clock when the server time call fails; check-ins between
                // the two clocks' difference may be missed or repeated.
                lastUpDateTime = timeResult.Success ? timeResult.Result.Value : DateTime.Now;
            }

            // Get pref to determine if we need to poll.
            var prefResult = await prefRepo.Get(PrefName.DashboardRefreshInterval);
            // On failure clear the running flag so a later Start can try again.
            if (!prefResult.Success)
            {
                isRunning = false;
                return;
            }
            var pref = prefResult.Result;

            // Create our timer. Currently the interval is the same as the 
            // dashboard interval.
            timer = new Timer(TimeSpan.FromSeconds(pref.GetIntPref(PrefName.DashboardRefreshInterval) ?? 120));

            // Pass in our refresh function.
            timer.Elapsed += (_, _) => RefreshData();

            // Start the timer.
            timer.Start();
        }

        /// <summary>
        /// Stop polling for check-in notifications.
        /// </summary>
        public void Stop()
        {
            // Check if we are not running.
            if (!isRunning)
                return;

            // Stop and dispose.
            timer.Stop();
            // Disposal detaches the timer; a tick already in flight can still run RefreshData.
            timer.Dispose();
            timer = null;

            // Set as not running.
            isRunning = false;
        }


        /// <summary>
        /// Runs on each timer tick without awaiting, so exceptions are not observed by the timer
        /// and overlapping ticks can run together.
        /// </summary>
        private async Task RefreshData()
        {
            // Create the model used to get check-in data.
            var args = new CheckInNotificationArgModel
            {
                LastUpdateDate = lastUpDateTime.Value
            };

            // Get check-ins. Only data we have not processed yet.
            var result = await checkInRepo.Get(args);
            if (result.Success)
            {
                // For each check-in see if we have notified for that appointment yet.
                foreach (var appt in result.Result)
                {
                    // Deduplicates by appointment id across all polls, so each appointment alerts
                    // only once for the service's lifetime.
                    if (checkedInAppts.All(a => a.AppointmentId != appt.AppointmentId))
                    {
                        checkedInAppts.Add(appt);

                        // Alert user of check-in.
                        msgSvc.ShowInfo(appt.AlertText, "Check-In");
                        // One message and one sound per newly seen appointment, so several
                        // check-ins in one poll play several sounds.
                        soundSvc.PlayCheckIn();
                    }
                }

                // Set last update date to latest.
                if (checkedInAppts.Count > 0)
                    lastUpDateTime = checkedInAppts.Max(x => x.UpdateDate);
            }
        }
    }
}
