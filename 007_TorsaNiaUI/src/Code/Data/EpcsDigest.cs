/*
 * Two digest versions; VersionOne is 0 and therefore the default.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum EpcsDigest
{
    [Description("Version One")] VersionOne,
    [Description("Version Two")] VersionTwo
}
