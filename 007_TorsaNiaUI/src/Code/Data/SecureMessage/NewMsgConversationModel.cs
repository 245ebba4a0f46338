/*
 * New-conversation model whose ConversationType setter resets the dependent fields, with a copy
 * constructor that clones another draft.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public sealed class NewMsgConversationModel : NewMsgConversationModelBase
{
    public NewMsgConversationModel()
    {
        AutoClose = false;
    }

    /// <summary>
    /// ConversationType is copied through the overriding setter, which clears Subject,
    /// ResponseAction and AutoClose; the later assignments restore all three from the source, so
    /// keep ConversationType ahead of them.
    /// </summary>
    public NewMsgConversationModel(NewMsgConversationModel from)
    {
        PatientId = from.PatientId;
        ConversationType = from.ConversationType;
        AutoClose = from.AutoClose;
        Message = from.Message;
        ResponseAction = from.ResponseAction;
        SenderId = from.SenderId;
        Subject = from.Subject;
        EncounterId = from.EncounterId;
    }

    public override MsgConversationType? ConversationType
    {
        get => base.ConversationType;
        set
        {
            base.ConversationType = value;
            // Runs on every set, including one that assigns the same type again.
            ClearFields();
        }
    }

    private void ClearFields()
    {
        Subject = null;
        ResponseAction = MsgResponseAction.None;
        AutoClose = false;
    }
}
