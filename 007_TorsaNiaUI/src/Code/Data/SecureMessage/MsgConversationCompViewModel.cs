/*
 * View model that exposes the conversation type's enum description as text, tagged with a
 * PropertyDescription pointing at the base ConversationType property.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationCompViewModel : MsgConversationCompViewModelBase
{
    [PropertyDescription(typeof(MsgConversationCompViewModel), nameof(MsgConversationCompViewModelBase.ConversationType))]
    public string? ConversationTypeText => ConversationType.GetEnumDescription();
}
