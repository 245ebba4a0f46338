/*
 * Copies pending notification messages into an x-notification response header, then returns the
 * same response so calls can be chained.
 */
using System.Net.Http;
using TorsaNia.Common.BLL.NotificationMessages;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Util.NotificationMessages
{
    public static class HttpResponseMessageExtensions
    {
        public static HttpResponseMessage AddNotifications(this HttpResponseMessage response, INotificationMessages notificationMessages)
        {
            if (notificationMessages.HasNotifications)
            {
                var notify = string.Join("|", notificationMessages.Notifications);
                // Header values cannot hold line breaks, so ["Saved", "Line1\r\nLine2"] becomes
                // "Saved|Line1  Line2".
                notify = notify?.Replace("\r\n", "  ");
                response.Headers.Add("x-notification", notify);
            }

            return response;
        }

    }
}
