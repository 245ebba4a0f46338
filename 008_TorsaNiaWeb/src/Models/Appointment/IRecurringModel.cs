/*
 * Members for recurring items: the pattern, and whether a change affects the rest of the series.
 */
#region Using Directives

using SelveMex.Common.BLL.Appointment;

#endregion

namespace TorsaNia.Web.Models.Appointment
{
    public interface IRecurringModel
    {
        RecurrencePattern RecurrencePattern { get; set; }
        bool AffectsRestOfSeries { get; set; }
    }
}
