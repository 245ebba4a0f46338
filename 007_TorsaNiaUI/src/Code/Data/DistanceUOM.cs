/*
 * Two distance units, each shown by its abbreviated Description; inches is 0.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;
public enum DistanceUOM
{
    [Description("in.")] inches,
    [Description("cm.")] cm
}
