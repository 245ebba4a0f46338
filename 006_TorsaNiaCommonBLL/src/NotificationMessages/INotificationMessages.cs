/*
 * Exposes collected notification texts, with a flag saying whether any exist.
 */
using System;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.NotificationMessages
{
    public interface INotificationMessages
    {
        bool HasNotifications { get; }
        List<String> Notifications { get; }
    }
}
