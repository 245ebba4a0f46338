/*
 * Group series model exposing AppointmentSeriesId under a second name, GroupAppointmentSeriesId,
 * whose getter and setter both go straight to that one value.
 */
using System.ComponentModel;
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class GroupAppointmentSeriesModel : GroupAppointmentSeriesModelBase
{
    [PropertyDescription(typeof(GroupAppointmentSeriesModel), nameof(AppointmentSeriesId))]
    [DisplayName("Appt Series ID")]
    public int? GroupAppointmentSeriesId
    {
        get => AppointmentSeriesId;
        set => AppointmentSeriesId = value;
    }
}
