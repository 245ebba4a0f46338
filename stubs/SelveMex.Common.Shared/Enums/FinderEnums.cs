// Stand-in for the framework's enums of the finders' arguments; members and values as the UI's Code/Data holds them.
using System.ComponentModel;

namespace SelveMex.Common.Shared.Enums
{
    public enum DynamicDate
    {
        [Description("Today")]
        Today,
        [Description("Tomorrow")]
        Tomorrow,
        [Description("Yesterday")]
        Yesterday,
        [Description("This Week")]
        ThisWeek,
        [Description("Next Week")]
        NextWeek,
        [Description("Last Week")]
        LastWeek,
        [Description("This Month")]
        ThisMonth,
        [Description("Next Month")]
        NextMonth,
        [Description("Last Month")]
        LastMonth
    }

    public enum DynamicUsersType
    {
        [Description("Me")]
        Me,
        [Description("Me and the people I proxy for")]
        MeAndMyProxyFors
    }
}
