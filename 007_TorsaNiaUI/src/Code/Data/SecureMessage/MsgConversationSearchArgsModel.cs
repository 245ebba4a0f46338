/*
 * Conversation search arguments with no members beyond the base class.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationSearchArgsModel : MsgConversationSearchArgsModelBase
{
}
