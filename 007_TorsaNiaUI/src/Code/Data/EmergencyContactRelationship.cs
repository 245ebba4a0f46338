/*
 * Four contact relationships shown by label; Spouse is 0 and Other is 3.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum EmergencyContactRelationship
{
    [Description("Spouse")] Spouse,
    [Description("Guardian")] Guardian,
    [Description("Parent")] Parent,
    [Description("Other")] Other
}
