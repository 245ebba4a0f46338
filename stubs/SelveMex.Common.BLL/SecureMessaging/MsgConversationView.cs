// Stand-in for the framework's msg conversation view (the MSG_CONVERSATION_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SecureMessaging
{
    [ClassDescription(TableName = "MSG_CONVERSATION_VIEW", KeyField = "MSG_CONVERSATION_ID", FriendlyName = "Msg Conversation View", DataAudited = false)]
    public class MsgConversationView : EntityBase
    {
        [PropertyDescription(FieldName = "MSG_CONVERSATION_ID", Label = "Message Conversation Id")] public int? MsgConversationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", Label = "Patient")] public string PatientDisplayName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INST_ID", Label = "Patient Inst Id")] public string PatientInstId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "CONVERSATION_TYPE", Label = "Type")] public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(FieldName = "OWNER_DISPLAY_NAME", Label = "Owner")] public string OwnerDisplayName { get; set; }
        [PropertyDescription(FieldName = "STATUS", Label = "Status")] public MsgConversationStatus Status { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "DAYS_SINCE_LAST_MESSAGE", Label = "Days Since Last Message")] public string DaysSinceLastMessage { get; set; }
        [PropertyDescription(FieldName = "DAYS_SINCE_LAST_MESSAGE_DISPLAY", Label = "Days Since Last Msg.")] public string DaysSinceLastMessageDisplay { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "LAST_MESSAGE_CREATE_DATE", Label = "Last Message Create Date")] public DateTime? LastMessageCreateDate { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Patient Restricted")] public bool PatientRestricted { get; set; }
        [PropertyDescription(FieldName = "CAN_ACCESS", Label = "Can Access")] public bool? CanAccess { get; set; }
        [PropertyDescription(FieldName = "HAS_UNREAD_USER_MESSAGES", Label = "Unread User Msgs.")] public bool HasUnreadUserMessages { get; set; }
        [PropertyDescription(FieldName = "PATIENT_AKA", Label = "AKA")] public string PatientAka { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_STRING", Label = "Encounter")] public string EncounterString { get; set; }
        [PropertyDescription(FieldName = "OWNER_DRAVIVEL_USER_ID", Label = "Owner Id")] public int OwnerDravivelUserId { get; set; }
    }
}
