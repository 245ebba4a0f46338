/*
 * Turns an x-notification response header into an info dialog. The first header value is split on
 * '|', and each piece becomes an HTML list item. The finished list is then shown as markup through
 * the message service.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;
using TorsaNia.UI.Code.Messages;
using System.Web;

namespace TorsaNia.UI.Code.Data
{
    public class NotificationProcessor : INotificationProcessor
    {
        IMessageSvc msgSvc;

        public NotificationProcessor(IMessageSvc msgSvc)
        {
            this.msgSvc = msgSvc;
        }

#pragma warning disable CS1998
        public void Process(HttpResponseMessage responseMessage)
        {
            if (responseMessage.Headers.TryGetValues("x-notification", out IEnumerable<string> values)) // Check for notifications that should be shown as an information dialog back to the user
            {
                string msg = "";
                if (!values.Any())
                    return;

                // Only the first header value is read. For example, "a|b" yields
                // <li>a</li><li>b</li>, and an empty value still yields one empty item.
                values.First().Split("|").ToList().ForEach(x => { msg += $"<li>{x}</li>"; });
                if (string.IsNullOrEmpty(msg))
                    return;
                RenderFragment rp = b => b.AddMarkupContent(0, $"<ul>{msg}</ul>");
                msgSvc.ShowInfo(rp, "Info");
            }
        }
#pragma warning restore CS1998

    }
}
