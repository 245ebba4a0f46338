/*
 * Rates pain on a zero-to-ten scale, each level labelled through a Description from shared
 * resource constants.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// One through Ten hold the values 0 through 9, so a level's number is not its enum value; for
/// example, (LevelOfPain)5 is Six. Zero is 999, and default(LevelOfPain) is One rather than Zero.
/// </summary>
public enum LevelOfPain
{
    [Description($"{GlobalResources.One}")]
    One,
    [Description($"{GlobalResources.Two}")]
    Two,
    [Description($"{GlobalResources.Three}")]
    Three,
    [Description($"{GlobalResources.Four}")]
    Four,
    [Description($"{GlobalResources.Five}")]
    Five,
    [Description($"{GlobalResources.Six}")]
    Six,
    [Description($"{GlobalResources.Seven}")]
    Seven,
    [Description($"{GlobalResources.Eight}")]
    Eight,
    [Description($"{GlobalResources.Nine}")]
    Nine,
    [Description($"{GlobalResources.Ten}")]
    Ten,

    // 0 is not appearing on selection list, so it is last
    [Description($"{GlobalResources.Zero}")]
    Zero = 999
}
