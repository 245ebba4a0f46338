/*
 * Holds appointment finder search criteria that can copy themselves from another search and report
 * whether enough is set to run. Update overwrites each copied field and clears them all when given
 * null. IsValid accepts a saved-search Id on its own, or else at least one user-type, date or
 * division filter.
 */
using System.Linq;
using TorsaNia.Shared.Models;

namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentFinderSearchModel : AppointmentFinderSearchModelBase, IValid
{
    /// <summary>
    /// With a null search, every copied field becomes null and Default becomes false, so no part of
    /// the previous search remains.
    /// </summary>
    public void Update(AppointmentFinderSearchModel search)
    {
        Name = search?.Name;
        Id = search?.Id;
        Default = search?.Default ?? false;
        DynamicSearchUsersType = search?.DynamicSearchUsersType;
        DynamicSearchDate = search?.DynamicSearchDate;
        StartDateFrom = search?.StartDateFrom;
        StartDateTo = search?.StartDateTo;
        // Cleared first, so a source with no divisions leaves none behind; otherwise a new list is
        // built, and later edits to either list do not reach the other.
        DivisionIds = null;
        if (search?.DivisionIds != null)
        {
            DivisionIds = search.DivisionIds.Select(v => v)
                .ToList();
        }
    }

    public bool IsValid
    {
        get
        {
            // if ID is not nothing they searched saved search so no other application search parameters are required
            if (!string.IsNullOrEmpty(Id))
            {
                return true;
            }

            // DynamicSearchDate alone does not count: if only it is set, every check fails and the
            // result is false, as it is for an empty DivisionIds list.
            if (DynamicSearchUsersType.HasValue)
            {
                return true;
            }

            if (StartDateFrom.HasValue)
            {
                return true;
            }

            if (StartDateTo.HasValue)
            {
                return true;
            }

            if (DivisionIds is { Count: > 0 })
            {
                return true;
            }

            return false;
        }
    }
}
