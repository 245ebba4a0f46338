/*
 * Holds the scheduling workplace's view state and data: the appointments, schedules and holidays
 * for the selected view and date, plus user settings kept in browser local storage. Initialize
 * must run first. It restores the saved settings, loads data through SetViewAndDate and then
 * starts a timer that reloads periodically. Every reload replaces the lists and then awaits each
 * DataChanged handler in turn. Each settings setter writes the whole settings object back to local
 * storage, and ShutDown stops the timer.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Processing;
using DevExpress.Blazor;
using Syncfusion.Blazor.Schedule;
using System.Linq;
using View = Syncfusion.Blazor.Schedule.View;
using Blazored.LocalStorage;

namespace TorsaNia.UI.Code.Scheduling
{
    public class SchedulingWPSvc : ISchedulingWPSvc
    {
        private readonly IProcessingSvc processingSvc;
        private readonly ILocalStorageService localStorageSvc;
        private readonly ICachedPrefRepo prefsRepo;
        private readonly ICachedLookupRepo lookupRepo;
        private readonly ISchedulingCache<AppointmentSchedulingModel> apptSchedCache;
        private readonly ISchedulingCache<ScheduleModel> schedulingCache;

        /// <summary>
        /// Created in Initialize and cleared by ShutDown, so null means no periodic refresh is
        /// running.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Starts with defaults and is replaced wholesale by the saved copy in Initialize. The
        /// setters change it in place and then save it.
        /// </summary>
        private SchedulingWorkplaceSettings settings = new SchedulingWorkplaceSettings();

        public List<AppointmentSchedulingModel> Appointments { get; private set; } = new List<AppointmentSchedulingModel>();

        public List<UserResourceDivAccessViewModel> SelectedUserResources { get; private set; } = new List<UserResourceDivAccessViewModel>();

        public List<HolidayModel> HolidaysInRange { get; private set; } = new List<HolidayModel>();

        public List<ScheduleModel> Schedules { get; private set; } = new List<ScheduleModel>();

        // Event

        public event Func<Task> DataChanged;

        // Properties

        public UserResourceDivAccessViewModel SelectedScheduleUserResource { get; private set; }

        public DateTime SelectedDate { get; private set; }

        public DateTime? SelectedTime { get; private set; }

        public View SelectedView { get; private set; }

        public SchedulingWorkplaceSettings Settings => settings;

        // Private members

        private bool showCancelledAppointments;

        // Constructor

        public SchedulingWPSvc(ISchedulingCache<AppointmentSchedulingModel> apptSchedCache,
                               ISchedulingCache<ScheduleModel> schedulingCache,
                               IProcessingSvc processingSvc,
                               ILocalStorageService localStorageSvc,
                               ICachedPrefRepo prefsRepo,
                               ICachedLookupRepo lookupRepo)
        {
            this.apptSchedCache = apptSchedCache;
            this.schedulingCache = schedulingCache;
            this.processingSvc = processingSvc;
            this.localStorageSvc = localStorageSvc;
            this.prefsRepo = prefsRepo;
            this.lookupRepo = lookupRepo;

            // Defaults to the current moment in Day view with no time picked, so the first load in
            // Initialize covers today.
            SelectedDate = DateTime.Now;
            SelectedView = View.Day;
            SelectedTime = null;
        }
        
        // Public methods

        public async Task Initialize()
        {
            // Get saved scheduling settings

            if (await localStorageSvc.ContainKeyAsync(LocalStorageKeys.SchedulingWorkplaceSettings))
            {
                var savedSettings = await localStorageSvc.GetItemAsync<SchedulingWorkplaceSettings>(LocalStorageKeys.SchedulingWorkplaceSettings);
                settings = savedSettings;
            }

            // A null saved list becomes an empty list, so consumers can enumerate
            // SelectedUserResources without checking for null.
            SelectedUserResources = settings.SelectedDivAccessViewModels ?? new List<UserResourceDivAccessViewModel>();

            // Initialize SchedulingWorkplace

            await SetViewAndDate(SelectedView, SelectedDate);

            // Setup timer for data refreshing (as per preferences)

            var prefs = (await prefsRepo.GetMany(PrefName.ScheduleRefreshInterval,
                                                 PrefName.ShowCancelledAppointments)).Result;

            // The interval comes from the ScheduleRefreshInterval preference in seconds and falls
            // back to 60 when unset; for example, a value of 30 reloads every 30 seconds.
            timer = new System.Timers.Timer(TimeSpan.FromSeconds(prefs.GetIntPref(PrefName.ScheduleRefreshInterval) ?? 60));
            // The returned task is discarded, so the handler does not wait for the reload.
            // AutoReset defaults to true, so the refresh repeats.
            timer.Elapsed += (_, _) => RefreshData();
            timer.Start();

            // This is set only after the first load above, so that load leaves out cancelled
            // appointments whatever the preference says; later refreshes use the preference.
            showCancelledAppointments = prefs.GetBoolPref(PrefName.ShowCancelledAppointments);
        }

        public void ShutDown()
        {
            if (timer == null)
                return;

            // Stopping, disposing and nulling the field makes a second ShutDown call return early
            // at the guard.
            timer.Stop();
            timer.Dispose();

            timer = null;
        }

        public async Task SetViewAndDate(View range, DateTime date)
        {
            // The whole reload runs inside the processing indicator, which stays up until the
            // DataChanged handlers have finished as well.
            await processingSvc.ShowAndInvoke(async () =>
            {
                // The schedule View is cast directly to ViewRange, so the two enums must share
                // underlying values for every view in use.
                var appts = await apptSchedCache.GetDates((ViewRange)range, date);

                Appointments = new List<AppointmentSchedulingModel>();
                appts.ForEach(a =>
                {
                    // Cancelled appointments are kept only when the preference allows; with the
                    // flag false, a cancelled appointment and one other appointment yield a list
                    // of one.
                    if (a.ApptStatus != AppointmentStatus.Cancelled || showCancelledAppointments)
                        Appointments.Add(a);
                });

                // Get schedules

                var schedules = await schedulingCache.GetDates((ViewRange)range, date);
                Schedules = schedules;

                // Set the date and view

                SelectedDate = date;
                SelectedView = range;

                // This sets the length of the holiday window: 7 for Week, 5 for WorkWeek, the
                // month's days for Month (29 for a leap-year February), and for Year the days to
                // the same date next year (365 or 366). Any other view throws
                // ArgumentOutOfRangeException after the lists and the selection have already been
                // updated.
                var daysInView = range switch
                {
                    View.Day => 1,
                    View.Week => 7, // Sunday to Saturday
                    View.WorkWeek => 5, // Monday to Friday
                    View.Month => DateTime.DaysInMonth(date.Year, date.Month), // the whole month
                    View.Year => (date.Date.AddYears(1) - date.Date).Days, // the whole year
                    _ => throw new ArgumentOutOfRangeException(nameof(range), range, null)
                };


                var holidaysRsp = await lookupRepo.FullModel<HolidayModel>();
                // The full holiday lookup is filtered to holidays dated on or after the selected
                // day and before date.AddDays(daysInView).
                HolidaysInRange = holidaysRsp.Result.Where(x => x.HolidayDate.Value.Date >= date.Date && x.HolidayDate.Value.Date < date.AddDays(daysInView)).ToList();

                // Trigger our own event so our components can refresh themselves
                await TriggerDataChanged();
            });
        }

        public void SetTime(DateTime time)
        {
            // Only stores the time; this neither reloads data nor raises DataChanged.
            SelectedTime = time;
        }

        public Task RefreshData()
        {
            // Reuses the current view and date, so a reload never changes what the user has
            // selected.
            return SetViewAndDate(SelectedView, SelectedDate);
        }

        private async Task TriggerDataChanged()
        {
            // Trigger our own event so our components can refresh themselves

            if (DataChanged != null)
            {
                // Need to manually loop through each invocation because this is an async event
                foreach (var invocation in DataChanged.GetInvocationList().Cast<Func<Task>>())
                {
                    // Handlers run one after another in subscription order, and a handler that
                    // throws stops the rest. Calling DataChanged() directly would return only the
                    // last handler's task.
                    await invocation.Invoke();
                }
            }
        }

        public async Task SetSelectedUserResources(List<UserResourceDivAccessViewModel> userResources)
        {
            // Null is stored as an empty list, so both the property and the saved settings stay
            // enumerable.
            if (userResources == null)
                userResources = new List<UserResourceDivAccessViewModel>();

            SelectedUserResources = userResources;

            // The same list instance goes into settings, so the property and the saved settings
            // share it.
            settings.SelectedDivAccessViewModels = userResources;

            // Saving comes before DataChanged, so handlers run after the change is persisted; no
            // data reload happens here.
            await SaveSettings();

            await TriggerDataChanged();
        }

        public async Task SetSelectedScheduleUserResource(UserResourceDivAccessViewModel userResource)
        {
            // This value is not copied into settings, so the save writes the settings unchanged
            // and no DataChanged is raised.
            SelectedScheduleUserResource = userResource;

            await SaveSettings();
        }

        /// <summary>
        /// This and the setters below each change one settings field and then write the whole
        /// object to local storage, without raising DataChanged.
        /// </summary>
        public async Task SetTimeScale(SchedulingTimeScale val)
        {
            settings.TimeScale = val;
            await SaveSettings();
        }

        public async Task SetGroupBy(bool val)
        {
            settings.GroupByDate = val;
            await SaveSettings();
        }

        public async Task SetGridLayout(GridPersistentLayout val)
        {
            settings.UserResourceGridLayout = val;
            await SaveSettings();
        }

        public async Task SetLeftPanelSize(string val)
        {
            settings.LeftPaneSize = val;
            await SaveSettings();
        }

        public async Task SaveSettings()
        {
            // Serializes the entire settings object under one local storage key, the same key
            // Initialize reads it back from.
            await localStorageSvc.SetItemAsync(LocalStorageKeys.SchedulingWorkplaceSettings, settings);
        }
    }
}
