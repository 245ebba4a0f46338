// Stand-in for the framework's msg message record (MSG_MESSAGE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_MESSAGE", FriendlyName = "Msg Message")]
    public partial class MsgMessageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_MESSAGE_ID", Label = "Message ID")] public int? MsgMessageId { get; set; }
        [PropertyDescription(FieldName = "MSG_CONVERSATION_ID", Required = true, Label = "Conversation ID")] public int? MsgConversationId { get; set; }
        [PropertyDescription(FieldName = "PARENT_MESSAGE_ID", Label = "Parent Message")] public int? ParentMessageId { get; set; }
        [PropertyDescription(FieldName = "NOTIFICATION_RECEIPT_SENT", Required = true, Label = "Notification Receipt Sent")] public bool? NotificationReceiptSent { get; set; }
        [PropertyDescription(FieldName = "AUTO_CLOSE", Required = true, Label = "Auto-close")] public bool? AutoClose { get; set; }
        [PropertyDescription(FieldName = "MESSAGE", Required = true, Label = "Message")] public string Message { get; set; }
        [PropertyDescription(FieldName = "SENDER_ID", Required = true, Label = "Sender")] public int? SenderId { get; set; }
        [PropertyDescription(FieldName = "SENDER_TYPE", Required = true, Label = "Sender Type")] public MsgSenderType? SenderType { get; set; }
        [PropertyDescription(FieldName = "RECIPIENT_ID", Required = true, Label = "Recipient")] public int? RecipientId { get; set; }
        [PropertyDescription(FieldName = "RECIPIENT_TYPE", Required = true, Label = "RecipientType")] public MsgRecipientType? RecipientType { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 100, Label = "Email Address")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "READ_DATE", Label = "Date Read")] public DateTime? ReadDate { get; set; }
        [PropertyDescription(FieldName = "RESPONSE_ACTION", Required = true, Label = "Response Action")] public MsgResponseAction? ResponseAction { get; set; }
        [PropertyDescription(FieldName = "RECALLED", Required = true, Label = "Recalled")] public bool? Recalled { get; set; }
    }
}
