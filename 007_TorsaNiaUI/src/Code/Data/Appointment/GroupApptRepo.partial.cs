/*
 * Group appointment model that defaults to active status and a main-application source;
 * IsProviderInfoAssigned needs both PrimaryProviderId and DivisionId set.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment;

public class GroupApptModel : GroupApptModelBase, IAppointmentModel
{
    public GroupApptModel()
    {
        ApptStatus = AppointmentStatus.Active;
        SchedulingSource = UI.Code.Data.SchedulingSource.MainApplication;
    }

    public bool IsPartOfASeries => AppointmentSeriesId.HasValue;
    public bool IsProviderInfoAssigned => PrimaryProviderId.HasValue && this.DivisionId.HasValue;
}
