/*
 * Chooses whether a date-time form element takes a date or a time.
 */
namespace TorsaNia.Shared.Models.Forms
{
    public enum DateTimeEntryMethod
    {
        Date,
        Time
    }
}
