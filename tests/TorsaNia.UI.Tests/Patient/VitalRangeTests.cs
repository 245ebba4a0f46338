/*
 * Checks the colours VitalRangeSvc picks for readings, using the real pref and vital range
 * repositories over replies registered on a RepoHarness. The constructor registers the colour
 * preferences and the ranges and builds the service. Tests that call RefreshData colour readings
 * by those values, and the last test colours a reading before anything is loaded.
 */
using System.Drawing;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Vitals;
using TorsaNia.UI.Tests.Data;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Vitals: the vital editor colours a reading by the ranges and colour preferences the
/// Web API gives (VitalRangeSvc over the real pref and vital range repositories).
/// </summary>
public class VitalRangeTests
{
    /// <summary>
    /// Opaque ARGB values; unchecked lets 0xFF… literals, which exceed int.MaxValue, wrap into
    /// negative ints, so they compare directly with Color.ToArgb().
    /// </summary>
    private const int Normal = unchecked((int)0xFF00FF00), Low = unchecked((int)0xFF0000FF), High = unchecked((int)0xFFFF0000);
    private readonly RepoHarness h = new();
    private readonly VitalRangeSvc svc;

    public VitalRangeTests()
    {
        h.Api.Reply(HttpMethod.Get, "/api/pref/GetMany/NormalColor,AbnormalLowColor,AbnormalHighColor",
            new Dictionary<string, object> { ["NormalColor"] = Normal, ["AbnormalLowColor"] = Low, ["AbnormalHighColor"] = High });
        // Only pulse and LMP bounds are given, so Systolic has none.
        h.Api.Reply(HttpMethod.Get, "/api/VitalRange", new Dictionary<string, object> { ["PulseMin"] = 60, ["PulseMax"] = 100, ["LmpMax"] = 280 });
        svc = new VitalRangeSvc(new CachedPrefRepo(new PrefRepo(h.RepoUtil)), new VitalRangeRepo(h.RepoUtil));
    }

    [Fact]
    public async Task A_reading_at_or_past_a_bound_takes_the_abnormal_colour()
    {
        await svc.RefreshData();

        // 60 equals PulseMin and still counts as low, so the lower bound is inclusive.
        Assert.Equal(Low, svc.GetColor(VitalRangeType.Pulse, "60").ToArgb());
        Assert.Equal(Normal, svc.GetColor(VitalRangeType.Pulse, "80").ToArgb());
        // 100 equals PulseMax and counts as high.
        Assert.Equal(High, svc.GetColor(VitalRangeType.Pulse, "100").ToArgb());
        // A type the ranges give no bounds for stays normal.
        Assert.Equal(Normal, svc.GetColor(VitalRangeType.Systolic, "300").ToArgb());
    }

    [Fact]
    public async Task Days_since_the_last_period_are_high_only_past_the_maximum()
    {
        await svc.RefreshData();
        var acquired = new DateTime(2026, 12, 1);

        // Exactly 280 days equals LmpMax and stays normal; 281 days is past it and turns high.
        Assert.Equal(Normal, svc.GetColorLmpMax(acquired, acquired.AddDays(-280)).ToArgb());
        Assert.Equal(High, svc.GetColorLmpMax(acquired, acquired.AddDays(-281)).ToArgb());
    }

    [Fact]
    public void Before_the_ranges_load_every_reading_is_black()
    {
        // Compared with Color.Black rather than Normal, because no colour preferences have been
        // loaded yet.
        Assert.Equal(Color.Black, svc.GetColor(VitalRangeType.Pulse, "300"));
    }
}
