/*
 * Conversation model with no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationModel : MsgConversationModelBase
{
}
