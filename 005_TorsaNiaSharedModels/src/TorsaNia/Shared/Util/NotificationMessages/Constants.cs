/*
 * Shared notification names: an HTTP header name and a delimiter string.
 */
namespace TorsaNia.Shared.Util.NotificationMessages
{
    public static class Constants
    {
        public const string Notifications_Header = "x-notification";
        public const string Delimiter = "|";
    }
}
