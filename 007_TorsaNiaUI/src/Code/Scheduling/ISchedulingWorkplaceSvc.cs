/*
 * Defines the scheduling workplace's view options and the service contract that holds its state.
 * The service exposes the appointments, holidays, schedules and selected user resources for the
 * current view and date, along with layout settings that SaveSettings stores. Most setters are
 * asynchronous. DataChanged is an event of Func<Task>, so each subscriber returns a task rather
 * than void.
 */
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using Syncfusion.Blazor.Schedule;

namespace TorsaNia.UI.Code.Scheduling;

public enum ViewRange
{
    Day,
    Week,
    WorkWeek
}

public enum SchedulingTimeScale
{
    /// <summary>
    /// Each value equals the slot length in minutes, so casting Fifteen to int gives 15. The
    /// Description text is the label shown to users.
    /// </summary>
    [System.ComponentModel.Description("5 Minute")]
    Five = 5,
    [System.ComponentModel.Description("10 Minute")]
    Ten = 10,
    [System.ComponentModel.Description("15 Minute")]
    Fifteen = 15,
    [System.ComponentModel.Description("20 Minute")]
    Twenty = 20,
    [System.ComponentModel.Description("30 Minute")]
    Thirty = 30,
    [System.ComponentModel.Description("60 Minute")]
    Sixty = 60
}

public enum ReservedAppointmentDisplayType
{
    [System.ComponentModel.Description("Character Code")]
    CharacterCode,
    [System.ComponentModel.Description("Name")]
    Name
}

public interface ISchedulingWPSvc
{
    public Task Initialize();

    public void ShutDown();

    /// <summary>
    /// Takes the Syncfusion View type rather than this file's ViewRange enum.
    /// </summary>
    public Task SetViewAndDate(View range, DateTime date);

    public List<AppointmentSchedulingModel> Appointments { get; }

    public List<HolidayModel> HolidaysInRange { get; }

    public List<ScheduleModel> Schedules { get; }

    public List<UserResourceDivAccessViewModel> SelectedUserResources { get; }
    /// <summary>
    /// A single resource, kept apart from the SelectedUserResources list.
    /// </summary>
    public UserResourceDivAccessViewModel SelectedScheduleUserResource { get; }

    public DateTime SelectedDate { get; }

    public DateTime? SelectedTime { get; }

    public void SetTime(DateTime time);

    public View SelectedView { get; }

    public Task SetSelectedUserResources(List<UserResourceDivAccessViewModel> userResources);

    public Task SetSelectedScheduleUserResource(UserResourceDivAccessViewModel userResource);

    public Task SetTimeScale(SchedulingTimeScale val);

    public Task SetGroupBy(bool val);

    /// <summary>
    /// The layout is DevExpress's GridPersistentLayout, so callers pass a grid's saved state.
    /// </summary>
    public Task SetGridLayout(GridPersistentLayout val);

    public Task SetLeftPanelSize(string val);

    public Task SaveSettings();

    public SchedulingWorkplaceSettings Settings { get; }

    public Task RefreshData();

    public event Func<Task> DataChanged;
}
