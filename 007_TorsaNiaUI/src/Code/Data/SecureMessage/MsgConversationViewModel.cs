/*
 * Conversation list view model that renders the type and status enums as description text under
 * the display names Type and Status.
 */
using System.ComponentModel;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationViewModel : MsgConversationViewModelBase
{
    [DisplayName("Type")]
    public string ConversationTypeText => ConversationType.GetEnumDescription();

    [DisplayName("Status")]
    public string StatusTypeText => Status.GetEnumDescription();
}
