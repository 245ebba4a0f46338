/*
 * Two employment statuses; FullTime is 0 and PartTime is 1.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum FullTime
{
    [Description("Full Time")] FullTime,
    [Description("Part Time")] PartTime
}
