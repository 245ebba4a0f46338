using System.Drawing;
using System.Globalization;

namespace TorsaNia.UI.Code.Util;

/// <summary>
/// Converts between the packed ARGB integers the server keeps colours in, System.Drawing colours
/// and the CSS hex strings the pages style with.
/// </summary>
public static class ColorHelper
{
    /// <summary>
    /// "#rrggbb" for a colour; null for Color.Empty (no colour chosen).
    /// </summary>
    public static string? ConvertToHex(Color color)
    {
        if (color.IsEmpty)
            return null;

        return $"#{color.R:x2}{color.G:x2}{color.B:x2}";
    }

    /// <summary>
    /// The packed ARGB integer for a "#rrggbb" (or "#rrggbbaa") string from a colour picker;
    /// null when the string holds no colour.
    /// </summary>
    public static int? ConvertHexToArgb(string? hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
            return null;

        var digits = hex.Trim().TrimStart('#');
        if ((digits.Length != 6 && digits.Length != 8) || !uint.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            return null;

        var alpha = 255;
        if (digits.Length == 8)
        {
            alpha = (int)(value & 0xFF);
            value >>= 8;
        }

        return Color.FromArgb(alpha, (int)((value >> 16) & 0xFF), (int)((value >> 8) & 0xFF), (int)(value & 0xFF)).ToArgb();
    }

    /// <summary>
    /// Black or white, whichever reads better on the given background, as "#rrggbb".
    /// </summary>
    public static string GetForegroundInHex(this Color background)
    {
        // Perceived brightness (ITU-R BT.601 weights).
        var brightness = (background.R * 299 + background.G * 587 + background.B * 114) / 1000;
        return brightness >= 128 ? "#000000" : "#ffffff";
    }
}
