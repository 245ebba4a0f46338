/*
 * Encounter response carrying notification texts and deferred code actions. Both lists start empty
 * and are filled through their getters. HasNotifications is true only when Notifications holds
 * entries.
 */
using SelveMex.Common.BLL.Encounter.CodeAction;
using TorsaNia.Common.BLL.NotificationMessages;
using System.Collections.Generic;


namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public class EncounterFormResponse : EncounterResponse, IDeferredActionsResponse, INotificationMessages
    {
        public bool HasNotifications
        {
            get
            {
                return Notifications?.Count > 0;
            }
        }

        public List<string> Notifications { get; } = new List<string>();

        public List<ICodeAction> DeferredActions { get; } = new List<ICodeAction>();
    }
}
