namespace TorsaNia.UI.Code.Util;

public static class StringExtensions
{
    /// <summary>
    /// Extension method for safely converting a string to a safe value. Handles null value and converts to a blank string if so, otherwise returns current string value
    /// </summary>
    /// <param name="value">String to covert</param>
    /// <returns>a safe version of the string.</returns>
    public static string SafeStr(this string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return "";
        }

        return value;
    } /* SafeStr */

    /// <summary>
    /// Determines if a string is null or empty.  Effectively equivalent to  <see cref="string.IsNullOrEmpty"/>.
    /// </summary>
    /// <param name="value">
    /// The string to check.  If null or empty, method returns true.</param>
    /// <returns>
    /// True if the string is null or empty.  False if not.</returns>
    public static bool IsNullOrEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Safely trims whitepace from front and back of passed in string, return trimmed string, or null if null in.
    /// </summary>
    public static string SafeTrim(this string value)
    {
        return value?.Trim();
    }

    /// <summary>
    /// Clips a string to a given length
    /// </summary>
    /// <param name="value">String to measure</param>
    /// <param name="maxLength">Maximum number of characters, includes the 3 characters for '...'</param>
    /// <returns>Original string if maxLength not exceeded, otherwise original string clipped with '...' added</returns>
    public static string Elide(this string value, int maxLength)
    {
        // Strings of three characters or fewer are never clipped. The result, including "...", is
        // maxLength long. A maxLength below 3 makes Substring throw.
        if (string.IsNullOrEmpty(value) || (value.Length <= maxLength) || (value.Length <= 3))
        {
            return value;
        }
        return value.Substring(0, maxLength - 3) + "...";
    }
	
    /// <summary>
    /// Determines if the first character of a string is a vowel.
    /// </summary>
    public static bool StartsWithVowel(this string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }
        char firstChar = value[0];
        // Only ASCII vowels count. Accented letters and a leading space return false.
        return "aeiouAEIOU".IndexOf(firstChar) >= 0;
    }
	
}
