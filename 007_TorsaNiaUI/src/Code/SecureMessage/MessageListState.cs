/*
 * Keeps the message list's search, open conversation and page together in one object. ResetState
 * swaps in a fresh object, so callers that hold the old instance keep its values.
 */
using TorsaNia.UI.Code.Data.SecureMessage;

namespace TorsaNia.UI.Code.SecureMessage;

public class MessageListStateSvc
{
    public MessageListState MessageListState { get; private set; } = new MessageListState();

    public void ResetState()
    {
        MessageListState = new MessageListState();
    }
}

public class MessageListState
{
    public MsgConversationViewSearchArgsModel CurrentSearch { get; } = new ();
    public MsgConversationViewModel? CurrentConversation { get; set; }
    public int? CurrentPage { get; set; }
}
