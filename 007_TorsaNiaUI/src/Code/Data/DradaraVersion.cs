using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Selects which denial reason set applies; V2 pairs with DradaraDenialReasonVTwo.
/// </summary>
public enum DradaraVersion
{
    [Description("Version 1")] V1 = 0,
    [Description("Version 2")] V2 = 1
}
