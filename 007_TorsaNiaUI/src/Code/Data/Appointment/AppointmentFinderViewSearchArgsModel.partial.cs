/*
 * Search args sent to AppointmentFinderViewRepo, which can be built from a finder search model.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public sealed class AppointmentFinderViewSearchArgsModel : AppointmentFinderViewSearchArgsModelBase
{
    public AppointmentFinderViewSearchArgsModel()
    {

    }

    public AppointmentFinderViewSearchArgsModel(AppointmentFinderSearchModel sa)
    {
        // A non-empty saved-search Id wins: only Id is copied and every filter stays unset.
        // Otherwise the filters are copied, and DivisionIds shares the same list instance.
        if (!string.IsNullOrEmpty(sa.Id))
        {
            Id = sa.Id;
        }
        else
        {
            DynamicSearchUsersType = sa.DynamicSearchUsersType;
            StartDateTo = sa.StartDateTo;
            StartDateFrom = sa.StartDateFrom;
            DynamicSearchDate = sa.DynamicSearchDate;
            DivisionIds = sa.DivisionIds;
        }
    }
}
