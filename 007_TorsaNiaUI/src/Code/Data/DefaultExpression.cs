/*
 * Lists display-labelled choices of two kinds: relative dates (today, and week, month and year
 * bounds) and the current user's ids. Values are implicit, so Today is 0 and MySite is 12.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DefaultExpression
{
    [Description("Today")] Today,
    [Description("Tomorrow")] Tomorrow,
    [Description("Yesterday")] Yesterday,
    [Description("End of Week")] EndOfWeek,
    [Description("End of Month")] EndOfMonth,
    [Description("End of Year")] EndOfYear, 
    [Description("Start of Week")] StartOfWeek,
    [Description("Start of Month")] StartOfMonth,
    [Description("Start of Year")] StartOfYear,
    [Description("My User Id")] MyUserId,
    [Description("My Division Id")] MyDivsionId,
    [Description("My Role Id")] MyRole,
    [Description("My Site Id")] MySite
}
