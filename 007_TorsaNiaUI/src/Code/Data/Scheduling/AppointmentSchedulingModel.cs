/*
 * Scheduling model that adds read-only views over base fields: the check-in, check-out and series
 * flags come from HasValue checks, and Day and Id alias StartDate and AppointmentId.
 */
using TorsaNia.UI.Code.Scheduling;

namespace TorsaNia.UI.Code.Data.Scheduling;

public class AppointmentSchedulingModel : AppointmentSchedulingModelBase, ISchedulingCacheItem
{
    /// <summary>
    /// Copies DivisionAccessIds in each direction, so edits to a returned array never reach the
    /// list, and setting null makes ToList throw.
    /// </summary>
    public int[] DivisionAccessIdsArray
    {
        get => DivisionAccessIds.ToArray();

        set => DivisionAccessIds = value.ToList();
    }

    public bool CheckedIn => CheckIn.HasValue;
    public bool CheckedOut => CheckOut.HasValue;
    public DateTime? Day => StartDate;
    public int? Id => AppointmentId;
    public bool IsPartOfASeries => AppointmentSeriesId.HasValue;
    public string? SchedulingHint { get; set; }
}
