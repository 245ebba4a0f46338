// Stand-in for the framework's msg template record (MSG_TEMPLATE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_TEMPLATE", FriendlyName = "Msg Template")]
    public class MsgTemplateBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_TEMPLATE_ID", Label = "Template ID")] public int? MsgTemplateId { get; set; }
        [PropertyDescription(FieldName = "MESSAGE", Label = "Message")] public string Message { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", MaxLength = 80, Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "CONVERSATION_TYPE", Required = true, Label = "Conversation Type")] public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(FieldName = "AUTO_CLOSE", Required = true, Label = "Auto Close")] public bool? AutoClose { get; set; }
        [PropertyDescription(FieldName = "RESPONSE_ACTION", Required = true, Label = "Response Action")] public MsgResponseAction? ResponseAction { get; set; }
    }
}
