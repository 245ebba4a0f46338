/*
 * Publish targets. Both has value 0, so it is the default, and its label combines the other two.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum FormPublishDestination
{
    [Description("Portal & Self Check-In")]
    Both,
    [Description("Portal")]
        Portal,
    [Description("Self Check-In")]
        SelfCheckin
}
