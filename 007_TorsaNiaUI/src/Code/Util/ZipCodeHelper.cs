/*
 * Formats a ZIP code. Null becomes empty, one trailing hyphen is dropped, and only a
 * nine-character result gets a hyphen after five, so 123456789 gives 12345-6789.
 */
namespace TorsaNia.UI.Code.Util;

public static class ZipCodeHelper
{
    public static string FormatZip(string zip)
    {
        if (zip == null)
        {
            return string.Empty;
        }

        if (zip.Length > 0 && zip[zip.Length - 1] == '-')
        {
            zip = zip.Remove(zip.Length - 1);
        }

        if (zip.Length != 9)
        {
            return zip;
        }

        return zip.Substring(0, 5) + "-" + zip.Substring(5, zip.Length - 5);
    }
}
