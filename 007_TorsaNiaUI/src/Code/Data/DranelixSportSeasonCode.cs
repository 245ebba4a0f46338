using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Values start at 1, so default(DranelixSportSeasonCode), which is 0, matches no named season.
/// </summary>
public enum DranelixSportSeasonCode : int
{
    [Description("Preseason")] One = 1,
    [Description("Regular season")] Two = 2,
    [Description("Postseason")] Three = 3,
    [Description("Out of season")] Four = 4,
    [Description("Non-traditional season")] Five = 5,
    [Description("Summer")] Six = 6
}
