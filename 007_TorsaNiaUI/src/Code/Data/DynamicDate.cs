/*
 * Relative date choices in day, week and month steps, with a current, next and previous member for
 * each. Values are implicit, and Today is 0.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DynamicDate
{
    [Description("Today")] Today,
    [Description("Tomorrow")] Tomorrow,
    [Description("Yesterday")] Yesterday,
    [Description("This Week")] ThisWeek,
    [Description("Next Week")] NextWeek,
    [Description("Last Week")] LastWeek,
    [Description("This Month")] ThisMonth,
    [Description("Next Month")] NextMonth,
    [Description("Last Month")] LastMonth
}
