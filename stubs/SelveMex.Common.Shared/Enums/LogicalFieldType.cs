// Stand-in for the framework's field kinds; members and values as the UI's Code/Data/Enums.cs holds them.
using System.ComponentModel;

namespace SelveMex.Common.Shared.Enums
{
    public enum LogicalFieldType
    {
        [Description("None")]
        None = 0,
        [Description("Money")]
        Money = 1,
        [Description("Phone")]
        Phone = 2,
        [Description("Zip")]
        Zip = 3,
        [Description("DateOnly")]
        DateOnly = 4,
        [Description("DateTime")]
        DateTime = 5,
        [Description("WebSite")]
        WebSite = 6,
        [Description("Email")]
        Email = 7,
        [Description("SSN")]
        SSN = 8,
        [Description("TimeOnly")]
        TimeOnly = 9,
    }
}
