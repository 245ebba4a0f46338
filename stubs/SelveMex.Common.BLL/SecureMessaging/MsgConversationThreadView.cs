// Stand-in for the framework's msg conversation thread view (the MSG_CONVERSATION_THREAD_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_CONVERSATION_THREAD_VIEW", KeyField = "MSG_MESSAGE_ID", FriendlyName = "Msg Conversation Thread View", DataAudited = false)]
    public class MsgConversationThreadView : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_MESSAGE_ID", Label = "Message Id")] public int? MsgMessageId { get; set; }
        [PropertyDescription(FieldName = "FROM_DISPLAY_NAME", Label = "From")] public string FromDisplayName { get; set; }
        [PropertyDescription(FieldName = "TO_DISPLAY_NAME", Label = "To")] public string ToDisplayName { get; set; }
        [PropertyDescription(FieldName = "SEND_DATE", Label = "Date Sent")] public string SendDate { get; set; }
        [PropertyDescription(FieldName = "READ_DATE", Label = "Date Read")] public string ReadDate { get; set; }
        [PropertyDescription(FieldName = "IS_READ", Label = "Is Read")] public bool IsRead { get; set; }
        [PropertyDescription(FieldName = "PARENT_MESSAGE_ID", Label = "Parent Message Id")] public int? ParentMessageId { get; set; }
        [PropertyDescription(FieldName = "SENDER_TYPE", Label = "Sender Type")] public MsgSenderType? SenderType { get; set; }
        [PropertyDescription(FieldName = "MESSAGE", Label = "Message")] public string Message { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", Label = "Patient Dispaly Name")] public string PatientDisplayName { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "CONVERSATION_TYPE", Label = "Conversation Type")] public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(FieldName = "OWNER_DISPLAY_NAME", Label = "Owner Display Name")] public string OwnerDisplayName { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public MsgConversationStatus? Status { get; set; }
        [PropertyDescription(FieldName = "MSG_CONVERSATION_ID", Label = "Msg Conversation Id")] public int? MsgConversationId { get; set; }
        [PropertyDescription(FieldName = "RECALLED", Label = "Recalled")] public bool Recalled { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "LEVEL", Label = "Level")] public int? Level { get; set; }
        [PropertyDescription(FieldName = "MESSAGE_BODY", Label = "Message Body")] public string MessageBody { get; set; }
        [PropertyDescription(FieldName = "SANITIZED_MESSAGE_BODY", Label = "Sanitized Message Body")] public string SanitizedMessageBody { get; set; }
    }
}
