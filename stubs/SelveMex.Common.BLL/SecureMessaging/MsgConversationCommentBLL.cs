// Stand-in for the framework's msg conversation comment record (MSG_CONVERSATION_COMMENT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_CONVERSATION_COMMENT", FriendlyName = "Msg Conversation Comment")]
    public class MsgConversationCommentBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_CONVERSATION_COMMENT_ID", Label = "Comment ID")] public int? MsgConversationCommentId { get; set; }
        [PropertyDescription(FieldName = "COMMENT_TEXT", Required = true, MaxLength = 2000, Label = "Comment")] public string CommentText { get; set; }
        [PropertyDescription(FieldName = "COMMENTER_DRAVIVEL_USER_ID", Required = true, Label = "User")] public int? CommenterDravivelUserId { get; set; }
        [PropertyDescription(FieldName = "MSG_CONVERSATION_ID", Required = true, Label = "Conversation")] public int? MsgConversationId { get; set; }
    }
}
