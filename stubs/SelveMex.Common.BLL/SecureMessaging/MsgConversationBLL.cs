// Stand-in for the framework's msg conversation record (MSG_CONVERSATION).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_CONVERSATION", FriendlyName = "Msg Conversation")]
    public partial class MsgConversationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_CONVERSATION_ID", Label = "Conversation ID")] public int? MsgConversationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", Required = true, MaxLength = 80, Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "OWNER_DRAVIVEL_USER_ID", Required = true, Label = "Owner")] public int? OwnerDravivelUserId { get; set; }
        [PropertyDescription(FieldName = "CONVERSATION_TYPE", Required = true, Label = "Conversation Type")] public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        public BindingListCachedDelete<MsgMessageBLL> AllMessages => Children<MsgMessageBLL>("MSG_CONVERSATION_ID");
    }
}
