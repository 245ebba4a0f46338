
/*
 * Search args for the conversation view that default to the first page and the AllExceptClosed
 * status.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public sealed class MsgConversationViewSearchArgsModel : MsgConversationViewSearchArgsModelBase
{
    public MsgConversationViewSearchArgsModel()
    {
        Page = 1;
        Status = MsgConversationSearchStatus.AllExceptClosed;
    }
}
