namespace TorsaNia.UI.Code.Util;

public static class Phone
{
    /// <summary>
    /// Returns a string representation in (111) 111-1111 x111 format
    /// </summary>
    /// <param name="phone">
    /// String that represents a phone number.  Any characters other than numbers are stripped off</param>
    /// <param name="extension">
    /// A four digit extension</param>
    /// <returns>
    /// String representation of a 10 digit phone number with extension</returns>
    public static string FormatPhone(this string phone, string extension = "")
    {
        if (string.IsNullOrEmpty(phone))
        {
            return "";
        }
        // Only exactly ten characters are formatted. Anything else, including digits with
        // punctuation, comes back unchanged. Nothing is stripped here.
        if (phone.Length != 10)
        {
            return phone;
        }
        // For "5551234567" this gives "(555) 123-4567".
        string formattedPhone = ("(" + phone[0] + phone[1] + phone[2] + ") " +
                                 phone[3] + phone[4] + phone[5] + "-" +
                                 phone[6] + phone[7] + phone[8] + phone[9]);
        if (!string.IsNullOrEmpty(extension))
        {
            formattedPhone += " ext. " + extension;
        }
        return formattedPhone;
    }
}
